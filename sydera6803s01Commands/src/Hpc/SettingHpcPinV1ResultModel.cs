/*
 * Result with only StatusCode, exposed as one Success object shared by every caller.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class SettingHpcPinV1ResultModel : V1ResultModel
    {
        public static readonly SettingHpcPinV1ResultModel Success = new SettingHpcPinV1ResultModel();
    }
}
