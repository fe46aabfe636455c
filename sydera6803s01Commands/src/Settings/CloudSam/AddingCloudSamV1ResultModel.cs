/*
 * Add result that pairs StatusCode with one CloudSamModel, which starts as a blank model rather
 * than null.
 */
using sydera6803s01.Common;
using sydera6803s01.Models;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    public class AddingCloudSamV1ResultModel : V1ResultModel
    {
        /// <summary>
        /// 雲端安全模組
        /// </summary>
        public CloudSamModel SAM { get; set; } = new CloudSamModel();
    }
}
