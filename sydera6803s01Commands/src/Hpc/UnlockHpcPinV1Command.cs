/*
 * MediatR request carrying PUK and NewPin strings, both empty by default and filled in by the
 * sender, answered by UnlockHpcPinV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class UnlockHpcPinV1Command : IRequest<UnlockHpcPinV1ResultModel>, IQuavitix6001Command
    {
        public string PUK { get; set; } = string.Empty;

        public string NewPin { get; set; } = string.Empty;
    }
}
