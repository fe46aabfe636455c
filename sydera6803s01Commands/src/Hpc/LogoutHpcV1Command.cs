/*
 * MediatR request with no data, answered by LogoutHpcV1ResultModel; every send reuses the static
 * Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class LogoutHpcV1Command : IRequest<LogoutHpcV1ResultModel>, IQuavitix6001Command
    {
        public static readonly LogoutHpcV1Command Instance = new LogoutHpcV1Command();
    }
}
