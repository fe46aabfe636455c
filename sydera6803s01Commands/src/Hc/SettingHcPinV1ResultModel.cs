/*
 * Result that holds only StatusCode; Instance is one object shared by every caller.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class SettingHcPinV1ResultModel : V1ResultModel
    {
        public static readonly SettingHcPinV1ResultModel Instance = new SettingHcPinV1ResultModel();
    }
}
