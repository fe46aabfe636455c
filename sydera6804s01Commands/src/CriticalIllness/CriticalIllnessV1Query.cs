using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.CriticalIllness;

/// <summary>
/// 讀取重大傷病卡
/// </summary>
public class CriticalIllnessV1Query : VerifySignatureHpcHcModel, IRequest<CriticalIllnessV1ResultModel>
{
    /// <summary>
    /// Format value that selects ICD-10 codes.
    /// </summary>
    public const string C_FORMAT_ICD10 = "2";

    /// <summary>
    /// Format value that selects ICD-9 codes.
    /// </summary>
    public const string C_FORMAT_ICD9 = "1";

    /// <summary>
    /// Default format value, which leaves the format at its preset; it is the initial value of
    /// Format.
    /// </summary>
    public const string C_FORMAT_NO_DEFAULT = "0";

    /// <summary>
    /// 屬性 Format 預設 0，代表保留預設值
    /// 1,代表使用 ICD9;2,代表使用 ICD10
    /// </summary>
    public string Format { get; set; } = C_FORMAT_NO_DEFAULT;
}
