using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Treatment;

/// <summary>
/// Unlike the write commands, Format defaults to "1", ICD 9, not "0".
/// </summary>
public class TreatmentNeedHpcV1Query : VerifySignatureHpcHcModel, IRequest<TreatmentNeedHpcV1ResultModel>
{
    /// <summary>
    /// 不指定, 依存 TREAT_CODE.DAT 檔案
    /// </summary>
    public const string C_FORMAT_NO_DEFAULT = "0";

    /// <summary>
    /// ICD 9
    /// </summary>
    public const string C_FORMAT_ICD9 = "1";

    /// <summary>
    /// ICD 10
    /// </summary>
    public const string C_FORMAT_ICD10 = "2";

    /// <summary>
    /// ICD9、ICD10 編碼選擇 <br />
    /// [1]:ICD9 [2]:ICD10
    /// </summary>
    public string Format { get; set; } = C_FORMAT_ICD9;
}
