/*
 * List result whose Sams collection starts as an empty array, so a result that is never filled
 * enumerates as empty.
 */
using sydera6803s01.Common;
using sydera6803s01.Models;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    public class GettingCloudSamV1ResultModel : V1ResultModel
    {
        /// <summary>
        /// 雲端安全模組
        /// </summary>
        public IReadOnlyCollection<CloudSamModel> Sams { get; set; } = Array.Empty<CloudSamModel>();
    }
}
