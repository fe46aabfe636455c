/*
 * Export result that adds TransferToken to StatusCode; TransferToken stays null unless a handler
 * sets it.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ExportVirtualHcV1ResultModel : V1ResultModel
    {
        public string? TransferToken { get; set; }
    }
}
