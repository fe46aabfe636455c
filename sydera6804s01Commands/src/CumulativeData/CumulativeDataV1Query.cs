using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.CumulativeData;

/// <summary>
/// 讀取就醫累計資料
/// </summary>
public class CumulativeDataV1Query : VerifySignatureHcModel, IRequest<CumulativeDataV1ResultModel>
{
}
