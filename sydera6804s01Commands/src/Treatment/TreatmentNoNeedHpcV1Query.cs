/*
 * MediatR request returning TreatmentNoNeedHpcV1ResultModel; it carries only the inherited SAM and
 * HC signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Treatment;

public class TreatmentNoNeedHpcV1Query : VerifySignatureHcModel, IRequest<TreatmentNoNeedHpcV1ResultModel>
{
}
