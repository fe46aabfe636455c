using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.CumulativeFee;

/// <summary>
/// 讀取累積負擔金額
/// </summary>
public class CumulativeFeeV1Query : VerifySignatureHcModel, IRequest<CumulativeFeeV1ResultModel>
{
}
