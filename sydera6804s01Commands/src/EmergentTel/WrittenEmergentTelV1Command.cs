using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.EmergentTel;

/// <summary>
/// 緊急連絡電話寫入
/// </summary>
public class WrittenEmergentTelV1Command : VerifySignatureHcModel, IRequest<WrittenEmergentTelV1ResultModel>
{
    /// <summary>
    /// 電話連絡號碼
    /// </summary>
    public string Tel { get; set; } = string.Empty;
}
