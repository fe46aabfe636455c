using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.EmergentTel;

/// <summary>
/// 緊急連絡電話讀取
/// </summary>
public class EmergentTelV1Query : VerifySignatureHcModel, IRequest<EmergentTelV1ResultModel>
{
}
