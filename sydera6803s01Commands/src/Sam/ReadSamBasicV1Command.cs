/*
 * MediatR request with no data whose handler returns the fields in ReadSamBasicV1ResultModel;
 * callers send Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class ReadSamBasicV1Command : IRequest<ReadSamBasicV1ResultModel>, IQuavitix6001Command
    {
        public static readonly ReadSamBasicV1Command Instance = new ReadSamBasicV1Command();
    }
}
