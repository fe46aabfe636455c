/*
 * MediatR request carrying a TransferToken that is empty by default, answered by
 * ImportVirtualHcV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ImportVirtualHcV1Command : IRequest<ImportVirtualHcV1ResultModel>, IQuavitix6001Command
    {
        public string TransferToken { get; set; } = string.Empty;
    }
}
