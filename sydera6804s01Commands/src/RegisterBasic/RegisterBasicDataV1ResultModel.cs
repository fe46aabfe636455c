using sydera6804s01.Models;

namespace sydera6804s01.Commands.RegisterBasic;

/// <summary>
/// All fields are nullable, so null means not read rather than empty. Dates are YYYYMMDD.
/// CancelTermination holds "Y" or "N". TreatmentCounter ranges 0 to 8, and zero corresponds to
/// E_TREATMENT_COUNTER_ZERO.
/// </summary>
public class RegisterBasicDataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 卡片號碼
    /// </summary>
    public string? CardSn { get; set; }

    /// <summary>
    /// 姓名
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 身份證號碼
    /// </summary>
    public string? IdCardNum { get; set; }

    /// <summary>
    /// 出生日期 (YYYYMMDD)
    /// </summary>
    public string? Birthday { get; set; }

    /// <summary>
    /// 性別
    /// </summary>
    public string? Sex { get; set; }

    /// <summary>
    /// 卡片發行日期 (YYYYMMDD)
    /// </summary>
    public string? DateIssue { get; set; }

    /// <summary>
    /// 卡片有註銷 (Y/ N)
    /// </summary>
    public string? CancelTermination { get; set; }

    /// <summary>
    /// 保險單位代號
    /// </summary>
    public string? InsurerCode { get; set; }

    /// <summary>
    /// 保險證號碼
    /// </summary>
    public string? InsurerId { get; set; }

    /// <summary>
    /// 卡片有期限 (YYYYMMDD)
    /// </summary>
    public string? CardValidity { get; set; }

    /// <summary>
    /// 就醫可用次數 (0~8)
    /// </summary>
    public int? TreatmentCounter { get; set; }

    /// <summary>
    /// 新生兒生日 (YYYYMMDD)
    /// </summary>
    public string? NewbornBirthday { get; set; }

    /// <summary>
    /// 新生兒順位號碼
    /// </summary>
    public string? NewbornBaby { get; set; }
}
