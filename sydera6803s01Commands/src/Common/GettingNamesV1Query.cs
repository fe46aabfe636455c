/*
 * MediatR query with no data whose handler returns GettingNamesV1ResultModel; the static Instance
 * is reused for every send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Common
{
    public class GettingNamesV1Query : IRequest<GettingNamesV1ResultModel>, IQuavitix6001Command
    {
        public static readonly GettingNamesV1Query Instance = new GettingNamesV1Query();
    }
}
