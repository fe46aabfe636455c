/*
 * Response to writing an allergic medicine number; it adds no data beyond the shared instance.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// ＜寫過敏藥物序號＞
///      此為共用模式，不需依據人工需求產生。
///      但必需供後台派送必要之運作參數
///      但相關寫入作業建議改於藥師模組操作
/// </summary>
public class WriteAllergicMedicineNumberV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once per type, so every use of Instance refers to the same result object.
    /// </summary>
    public readonly static WriteAllergicMedicineNumberV1ResultModel Instance = new WriteAllergicMedicineNumberV1ResultModel();
}
