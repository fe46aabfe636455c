/*
 * MediatR request carrying a Pin string that is empty by default, answered by
 * VerificationHpcPinV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class VerificationHpcPinV1Command : IRequest<VerificationHpcPinV1ResultModel>, IQuavitix6001Command
    {
        public string Pin { get; set; } = string.Empty;
    }
}
