/*
 * MediatR request carrying a ServiceType string that is empty by default, answered by
 * SignatureSamV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class SignatureSamV1Command : IRequest<SignatureSamV1ResultModel>, IQuavitix6001Command
    {
        public string ServiceType { get; set; } = string.Empty;
    }
}
