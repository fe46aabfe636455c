/*
 * Response to writing newborn data; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.NewBorn;

/// <summary>
/// 寫入新生兒資料 _寫入：回應結果
/// </summary>
public class NewBornV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static NewBornV1ResultModel Instance = new NewBornV1ResultModel();
}
