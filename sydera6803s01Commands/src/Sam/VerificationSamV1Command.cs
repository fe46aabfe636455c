/*
 * MediatR request with no data, answered by VerificationSamV1ResultModel; the static Instance is
 * the one object sent each time.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class VerificationSamV1Command : IRequest<VerificationSamV1ResultModel>, IQuavitix6001Command
    {
        public static readonly VerificationSamV1Command Instance = new VerificationSamV1Command();
    }
}
