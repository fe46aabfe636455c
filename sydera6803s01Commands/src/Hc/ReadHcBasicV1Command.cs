/*
 * MediatR request with no data whose handler returns the card fields in ReadHcBasicV1ResultModel;
 * callers send Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ReadHcBasicV1Command : IRequest<ReadHcBasicV1ResultModel>, IQuavitix6001Command
    {
        public static readonly ReadHcBasicV1Command Instance = new ReadHcBasicV1Command();
    }
}
