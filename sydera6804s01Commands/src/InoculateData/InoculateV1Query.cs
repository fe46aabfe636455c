using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.InoculateData;

/// <summary>
/// 讀取預防接種資料 
/// </summary>
public class InoculateV1Query : VerifySignatureHcModel, IRequest<InoculateDataV1ResultModel>
{
}
