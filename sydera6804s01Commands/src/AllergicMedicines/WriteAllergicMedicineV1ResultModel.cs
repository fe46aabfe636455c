/*
 * Response to the allergic medicine write; its only member is a shared instance.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// 註記過敏藥物(用在藥師) _回應結果
/// </summary>
public class WriteAllergicMedicineV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static WriteAllergicMedicineV1ResultModel Instance = new WriteAllergicMedicineV1ResultModel();
}
