/*
 * Remove result with nothing beyond the inherited StatusCode.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    public class RemovingCloudSamV1ResultModel : V1ResultModel
    {
    }
}
