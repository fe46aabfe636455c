using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 讀取卡片處方箋明細 _處方箋讀取模式二
/// </summary>
public class PrescriptionV1Query : VerifySignatureHpcHcModel, IRequest<PrescriptionV1ResultModel>
{
}
