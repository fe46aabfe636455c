/*
 * MediatR request carrying a Pin string that is empty by default, answered by
 * VerifiedHcPinV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class VerifiedHcPinV1Command : IRequest<VerifiedHcPinV1ResultModel>, IQuavitix6001Command
    {
        public string Pin { get; set; } = string.Empty;
    }
}
