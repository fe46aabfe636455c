using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// 寫過敏藥物序號
/// </summary>
/// <remarks>
/// 此為共用模式，不需依據人工需求產生。 
/// 但必需供後台派送必要之運作參數 
/// 但相關寫入作業建議改於藥師模組操作
/// </remarks>
public class WriteAllergicMedicineNumberV1Command : VerifySignatureHpcHcModel, IRequest<WriteAllergicMedicineNumberV1ResultModel>
{
    /// <summary>
    /// 順序
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 過敏藥物
    /// </summary>
    public string AllergicMedicine { get; set; } = string.Empty;
}
