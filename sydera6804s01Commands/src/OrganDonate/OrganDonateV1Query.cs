using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.OrganDonate;

/// <summary>
/// 讀取器官捐贈註記
/// </summary>
public class OrganDonateV1Query : VerifySignatureHcModel, IRequest<OrganDonateV1ResultModel>
{
}
