using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.CriticalIllness;

/// <summary>
/// 讀取重大傷病卡一
/// </summary>
public class CriticalIllnessOnlyHcV1Query : VerifySignatureHcModel, IRequest<CriticalIllnessOnlyHcV1ResultModel>
{
}
