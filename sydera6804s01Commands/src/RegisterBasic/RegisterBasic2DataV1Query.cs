/*
 * MediatR request returning RegisterBasic2DataV1ResultModel; it carries only the inherited SAM and
 * HC signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.RegisterBasic;

public class RegisterBasic2DataV1Query : VerifySignatureHcModel, IRequest<RegisterBasic2DataV1ResultModel>
{
}
