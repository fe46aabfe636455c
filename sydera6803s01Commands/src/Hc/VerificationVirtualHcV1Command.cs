/*
 * MediatR request carrying a Token string that is empty by default, answered by
 * VerificationVirtualHcV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class VerificationVirtualHcV1Command : IRequest<VerificationVirtualHcV1ResultModel>, IQuavitix6001Command
    {
        public string Token { get; set; } = string.Empty;
    }
}
