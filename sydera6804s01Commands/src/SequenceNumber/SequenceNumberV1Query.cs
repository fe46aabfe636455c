/*
 * MediatR request returning SequenceNumberV1ResultModel; it carries only the inherited SAM and HC
 * signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.SequenceNumber;

public class SequenceNumberV1Query : VerifySignatureHcModel, IRequest<SequenceNumberV1ResultModel>
{
}
