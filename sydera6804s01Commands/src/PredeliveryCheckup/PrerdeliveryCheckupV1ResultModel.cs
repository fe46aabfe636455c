/*
 * Response to writing prenatal checkup data; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.PredeliveryCheckup;

/// <summary>
/// 寫入產前檢查資訊 _產前檢查資訊寫入：回應結果
/// </summary>
public class PrerdeliveryCheckupV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static PrerdeliveryCheckupV1ResultModel Instance = new PrerdeliveryCheckupV1ResultModel();
}
