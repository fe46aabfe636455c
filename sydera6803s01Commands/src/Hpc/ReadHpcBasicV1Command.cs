/*
 * MediatR request with no data whose handler returns the fields in ReadHpcBasicV1ResultModel;
 * callers send Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class ReadHpcBasicV1Command : IRequest<ReadHpcBasicV1ResultModel>, IQuavitix6001Command
    {
        public static readonly ReadHpcBasicV1Command Instance = new ReadHpcBasicV1Command();
    }
}
