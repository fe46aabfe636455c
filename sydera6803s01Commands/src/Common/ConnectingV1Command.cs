/*
 * MediatR request with no data, answered by ConnectingV1ResultModel and sent through the shared
 * Instance.
 */
using MediatR;

namespace sydera6803s01.Commands.Common
{
    internal class ConnectingV1Command : IRequest<ConnectingV1ResultModel>
    {
        public static readonly ConnectingV1Command Instance = new ConnectingV1Command();
    }
}
