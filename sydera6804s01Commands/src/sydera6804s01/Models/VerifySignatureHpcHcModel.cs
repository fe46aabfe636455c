/*
 * Inherits VerifySignatureSamModel directly and redeclares HpcId, HpcIdNo, HcId and HcIdNo, so it
 * is neither a VerifySignatureHcModel nor a VerifySignatureHpcModel.
 */
using sydera6804s01.Common;

namespace sydera6804s01.Models;

public class VerifySignatureHpcHcModel : VerifySignatureSamModel
{
    public string HpcId { get; set; } = string.Empty;

    public string HpcIdNo { get; set; } = string.Empty;

    public string HcId { get; set; } = string.Empty;

    public string HcIdNo { get; set; } = string.Empty;
}
