/*
 * MediatR request naming one SamId, empty by default, answered by RemovingCloudSamV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    public class RemovingCloudSamV1Command : IRequest<RemovingCloudSamV1ResultModel>, IQuavitix6001Command
    {
        /// <summary>
        /// 移除雲端安全模組
        /// </summary>
        public string SamId { get; set; } = string.Empty;
    }
}
