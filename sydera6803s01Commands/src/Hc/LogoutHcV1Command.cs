/*
 * MediatR request with no data, answered by LogoutHcV1ResultModel; the static Instance serves
 * every send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class LogoutHcV1Command : IRequest<LogoutHcV1ResultModel>, IQuavitix6001Command
    {
        public static readonly LogoutHcV1Command Instance = new LogoutHcV1Command();
    }
}
