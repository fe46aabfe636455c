/*
 * MediatR request returning RegisterPregnantV1ResultModel; it carries only the inherited SAM and
 * HC signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.RegisterPregnant;

public class RegisterPregnantDataV1Query : VerifySignatureHcModel, IRequest<RegisterPregnantV1ResultModel>
{
}
