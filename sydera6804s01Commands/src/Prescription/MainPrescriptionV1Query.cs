using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 讀取最近門診處方箋 _處方箋讀取模式一
/// </summary>
public class MainPrescriptionV1Query : VerifySignatureHpcHcModel, IRequest<MainPrescriptionV1ResultModel>
{
    /// <summary>
    /// 略過筆數
    /// </summary>
    public int Skip { get; set; }

    /// <summary>
    /// 取得筆數
    /// </summary>
    public int Take { get; set; } = 60;

}
