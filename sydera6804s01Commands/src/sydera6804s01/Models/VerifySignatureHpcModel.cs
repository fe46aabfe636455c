/*
 * Adds HpcId and HpcIdNo, both empty by default, to the SAM-level signature fields.
 */
using sydera6804s01.Common;

namespace sydera6804s01.Models;

public class VerifySignatureHpcModel : VerifySignatureSamModel
{
    public string HpcId { get; set; } = string.Empty;

    public string HpcIdNo { get; set; } = string.Empty;
}
