/*
 * MediatR request carrying a ServiceType string that is empty by default, answered by
 * SignatureHpcHcV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class SignatureHpcHcV1Command : IRequest<SignatureHpcHcV1ResultModel>, IQuavitix6001Command
    {
        public string ServiceType { get; set; } = string.Empty;
    }
}
