/*
 * Response to writing inoculation data; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.InoculateData;

/// <summary>
/// 寫入預防接種資料  _回應結果
/// </summary>
public class WritenInoculateDataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static WritenInoculateDataV1ResultModel Instance = new WritenInoculateDataV1ResultModel();
}
