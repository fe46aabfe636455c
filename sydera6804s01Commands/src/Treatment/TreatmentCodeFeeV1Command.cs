using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Treatment;

/// <summary>
/// Writes diagnosis codes and fees together. Format defaults to "0", which defers the coding choice
/// to TREAT_CODE.DAT; "1" selects ICD 9 and "2" ICD 10. AfterCheck takes "Y" to check the sequence
/// number inside the treatment number and "N" to skip it. Fees are integer points per category.
/// </summary>
public class TreatmentCodeFeeV1Command : VerifySignatureHcModel, IRequest<TreatmentCodeFeeV1ResultModel>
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
    /// 就醫日期時間 (每次就醫時不同)<br />
    /// YYYYMMDDHHMMSS (卡片年號)
    /// </summary>
    public string TreatmentDateTime { get; set; } = string.Empty;

    /// <summary>
    /// 本次就醫醫療費用點數 - 門診
    /// </summary>
    public int OutpatientFee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診
    /// </summary>
    public int InpatientFee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診未超過 30 日
    /// </summary>
    public int Inpatient30Fee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診超過 30 日未超過 180 日
    /// </summary>
    public int Inpatient180Fee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 非健保給付
    /// </summary>
    public int CostFee { get; set; }

    /// <summary>
    /// 列印就醫序號, 檢查就醫識別碼中的序號與本次呼叫是否相符, Y N <br />
    /// Y 檢查, N 不檢查
    /// </summary>
    public string AfterCheck { get; set; } = string.Empty;

    /// <summary>
    /// ICD9、ICD10 編碼選擇 <br />
    /// [1]:ICD9 [2]:ICD10
    /// </summary>
    public string Format { get; set; } = C_FORMAT_NO_DEFAULT;

    /// <summary>
    /// 主診斷碼
    /// </summary>
    public string MainCode { get; set; } = string.Empty;

    /// <summary>
    /// 次診斷碼1
    /// </summary>
    public string SubCode1 { get; set; } = string.Empty;

    /// <summary>
    /// 次診斷碼2
    /// </summary>
    public string SubCode2 { get; set; } = string.Empty;

    /// <summary>
    /// 次診斷碼3
    /// </summary>
    public string SubCode3 { get; set; } = string.Empty;

    /// <summary>
    /// 次診斷碼4
    /// </summary>
    public string SubCode4 { get; set; } = string.Empty;

    /// <summary>
    /// 次診斷碼5
    /// </summary>
    public string SubCode5 { get; set; } = string.Empty;
}
