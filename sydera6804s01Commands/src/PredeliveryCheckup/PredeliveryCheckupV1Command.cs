using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.PredeliveryCheckup;

/// <summary>
/// 寫入產前檢查資訊 _產前檢查資訊寫入
/// </summary>
public class PredeliveryCheckupV1Command : VerifySignatureHcModel, IRequest<PrerdeliveryCheckupV1ResultModel>
{
    /// <summary>
    /// 產前檢查處置代碼
    /// </summary>
    public string CheckupCode { get; set; } = string.Empty;
}
