/*
 * MediatR request with no data, answered by GettingCloudSamV1ResultModel; the static Instance is
 * the one object sent each time.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    public class GettingCloudSamV1Command : IRequest<GettingCloudSamV1ResultModel>, IQuavitix6001Command
    {
        /// <summary>
        /// 取得雲端安全模組
        /// </summary>
        public static readonly GettingCloudSamV1Command Instance = new GettingCloudSamV1Command();
    }
}
