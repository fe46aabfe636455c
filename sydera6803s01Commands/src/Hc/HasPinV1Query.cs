/*
 * MediatR query with no data, answered by HasPinV1ResultModel; the one static Instance is reused
 * for every send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class HasPinV1Query : IRequest<HasPinV1ResultModel>, IQuavitix6001Command
    {
        public static readonly HasPinV1Query Instance = new HasPinV1Query();
    }
}
