/*
 * Result with nothing beyond the StatusCode inherited from V1ResultModel.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class SettingDefaultPcscReaderV1ResultModel : V1ResultModel
    {
    }
}
