/*
 * Response to deleting prenatal checkup data; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.PredeliveryCheckup;

/// <summary>
/// 刪除產前檢查資訊 _產前檢查資訊刪除：回應結果
/// </summary>
public class DeletePrerdeliveryV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static DeletePrerdeliveryV1ResultModel Instance = new DeletePrerdeliveryV1ResultModel();
}
