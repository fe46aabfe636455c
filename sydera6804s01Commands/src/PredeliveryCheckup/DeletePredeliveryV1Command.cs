using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.PredeliveryCheckup;

/// <summary>
/// 刪除產前檢查資訊 _產前檢查資訊刪除
/// </summary>
public class DeletePredeliveryV1Command : VerifySignatureHcModel, IRequest<DeletePrerdeliveryV1ResultModel>
{
}
