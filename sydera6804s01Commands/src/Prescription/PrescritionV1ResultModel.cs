using sydera6804s01.Models;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 新增處方箋 _處方箋寫入模式一_回應結果
/// </summary>
public class PrescritionV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 處方箋清單
    /// </summary>
    public IList<byte[]> SignatureItems { get; set; } = Array.Empty<byte[]>();
}
