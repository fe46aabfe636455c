/*
 * MediatR request with no data, answered by DisabledHcPinV1ResultModel; callers reuse the single
 * static Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class DisableHcPinV1Command : IRequest<DisabledHcPinV1ResultModel>, IQuavitix6001Command
    {
        public static readonly DisableHcPinV1Command Instance = new DisableHcPinV1Command();
    }
}
