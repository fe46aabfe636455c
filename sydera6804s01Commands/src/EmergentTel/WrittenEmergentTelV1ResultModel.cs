/*
 * Response to writing the emergency phone number; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.EmergentTel;

/// <summary>
/// 緊急連絡電話寫入 _回應結果
/// </summary>
public class WrittenEmergentTelV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static WrittenEmergentTelV1ResultModel Instance = new WrittenEmergentTelV1ResultModel();
}
