/*
 * MediatR request returning RegisterPreventV1ResultModel; it carries only the inherited SAM and HC
 * signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.RegisterPrevent;

public class RegisterPreventDataV1Query : VerifySignatureHcModel, IRequest<RegisterPreventV1ResultModel>
{
}
