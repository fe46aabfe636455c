/*
 * Import result with no members beyond the StatusCode it inherits from V1ResultModel.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ImportVirtualHcV1ResultModel : V1ResultModel
    {
    }
}
