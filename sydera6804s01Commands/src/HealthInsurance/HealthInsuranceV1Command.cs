using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.HealthInsurance;

/// <summary>
/// 將療程及服務天數，寫入之健保卡片
/// </summary>
public class HealthInsuranceV1Command : VerifySignatureHcModel, IRequest<HealthInsuranceV1ResultModel>
{
    /// <summary>
    /// 療程及服務天數
    /// </summary>
    public string ServiceItem { get; set; } = string.Empty;

    /// <summary>
    /// 起始位置「001-016」代表第1筆至第16筆
    /// </summary>
    public string ServiceItemCode { get; set; } = string.Empty;
}
