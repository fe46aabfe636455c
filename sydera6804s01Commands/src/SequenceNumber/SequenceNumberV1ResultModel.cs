/*
 * Response adding a nullable SequenceNumber, null when never set, to the inherited StatusCode.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.SequenceNumber;

public class SequenceNumberV1ResultModel : V1ResultModel
{
    public string? SequenceNumber { get; set; }
}
