/*
 * MediatR request carrying SamId, HospitalId and a CloudSamContext string, all empty by default.
 * Its handler answers with AddingCloudSamV1ResultModel, which holds one CloudSamModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.CloudSam
{
    /// <summary>
    /// 新增雲端安全模組（透過雲端安全模組）
    /// </summary>
    public class AddingCloudSamByContextV1Command : IRequest<AddingCloudSamV1ResultModel>, IQuavitix6001Command
    {
        public string SamId { get; set; } = string.Empty;

        public string HospitalId { get; set; } = string.Empty;

        public string CloudSamContext { get; set; } = string.Empty;
    }
}
