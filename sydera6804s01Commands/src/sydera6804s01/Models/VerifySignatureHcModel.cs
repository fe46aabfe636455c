/*
 * Adds HcId and HcIdNo, both empty by default, to the SAM-level signature fields.
 */
using sydera6804s01.Common;

namespace sydera6804s01.Models;

public class VerifySignatureHcModel : VerifySignatureSamModel
{
    public string HcId { get; set; } = string.Empty;

    public string HcIdNo { get; set; } = string.Empty;
}
