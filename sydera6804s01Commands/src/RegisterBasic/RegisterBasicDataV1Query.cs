/*
 * MediatR request returning RegisterBasicDataV1ResultModel; it carries only the inherited SAM and
 * HC signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.RegisterBasic;

public class RegisterBasicDataV1Query : VerifySignatureHcModel, IRequest<RegisterBasicDataV1ResultModel>
{
}
