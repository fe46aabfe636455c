using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.InoculateData;

/// <summary>
/// 寫入預防接種資料 
/// </summary>
public class WritenInoculateDataV1Command : VerifySignatureHcModel, IRequest<WritenInoculateDataV1ResultModel>
{
    /// <summary>
    /// 預防接種注射部位及途徑
    /// </summary>
    public string Item { get; set; } = string.Empty;

    /// <summary>
    /// 院所批號
    /// </summary>
    public string PackageNumber { get; set; } = string.Empty;
}
