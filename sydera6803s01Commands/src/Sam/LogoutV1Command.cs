/*
 * MediatR request with no data, answered by LogoutV1ResultModel; the static Instance serves every
 * send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class LogoutV1Command : IRequest<LogoutV1ResultModel>, IQuavitix6001Command
    {
        public static readonly LogoutV1Command Instance = new LogoutV1Command();
    }
}
