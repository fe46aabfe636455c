/*
 * MediatR request with no data, answered by GettingCorsV1ResultModel; the static Instance is
 * reused for each send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class GettingCorsV1Command : IRequest<GettingCorsV1ResultModel>, IQuavitix6001Command
    {
        public static readonly GettingCorsV1Command Instance = new GettingCorsV1Command();
    }
}
