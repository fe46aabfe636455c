/*
 * Status-only response; Instance is one shared object whose StatusCode is settable.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.SequenceNumber;

public class RollbackSequenceNumberV1ResultModel : V1ResultModel
{
    public static readonly RollbackSequenceNumberV1ResultModel Instance = new();
}
