/*
 * MediatR request with no data, answered by FinalizeV1ResultModel; the one static Instance serves
 * every send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Common
{
    public class FinalizeV1Command : IRequest<FinalizeV1ResultModel>, IQuavitix6001Command
    {
        public static readonly FinalizeV1Command Instance = new FinalizeV1Command();
    }
}
