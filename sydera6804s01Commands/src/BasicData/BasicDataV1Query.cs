using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.BasicData;

/// <summary>
/// 讀取基本資料
/// </summary>
public class BasicDataV1Query : VerifySignatureHcModel, IRequest<BasicDataV1ResultModel>
{
}
