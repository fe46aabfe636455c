/*
 * MediatR request with no data whose handler returns ExportVirtualHcV1ResultModel, which carries a
 * transfer token; callers send the shared Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ExportVirtualHcV1Command : IRequest<ExportVirtualHcV1ResultModel>, IQuavitix6001Command
    {
        public static readonly ExportVirtualHcV1Command Instance = new ExportVirtualHcV1Command();
    }
}
