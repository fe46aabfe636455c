using sydera6804s01.Models;

namespace sydera6804s01.Commands.EmergentTel;

/// <summary>
/// 緊急連絡電話讀取 _回應結果
/// </summary>
public class EmergentTelV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 電話連絡號碼
    /// </summary>
    public string? Tel { get; set; }
}
