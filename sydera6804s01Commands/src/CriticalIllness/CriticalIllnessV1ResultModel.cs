using sydera6804s01.Models;

namespace sydera6804s01.Commands.CriticalIllness;

/// <summary>
/// 讀取重大傷病卡 _回應結果
/// </summary>
public class CriticalIllnessV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 重大傷病 (負回應請填空白)
    /// 可根據屬性 Format 決定 ICD9 或 ICD10 格式
    /// </summary>
    public IList<CriticalIllnessModel> CriticalIllnesses { get; set; } = Array.Empty<CriticalIllnessModel>();

    /// <summary>
    /// 牙醫門診總額總量管制
    /// 暫不開放
    /// </summary>
    public string DentistMark { get; set; } = string.Empty;

    /// <summary>
    /// 罕見疾病就醫註記
    /// </summary>
    public string RareDisease { get; set; } = string.Empty;

    /// <summary>
    /// 痀癴失能等級
    /// 暫不開放
    /// </summary>
    public string YuchengDisease { get; set; } = string.Empty;

    /// <summary>
    /// 空白
    /// </summary>
    public string Rfu { get; set; } = string.Empty;

    /// <summary>
    /// Restriction treatment for this read; it defaults to empty so a negative response yields
    /// blank text rather than null. The list above holds entries in the format chosen by the
    /// query's Format.
    /// </summary>
    public string RestrictionTreatment { get; set; } = string.Empty;

    /// <summary>
    /// 重大傷病卡
    /// </summary>
    public class CriticalIllnessModel
    {
        /// <summary>
        /// 重大傷病代碼
        /// </summary>
        public string CiCode { get; set; } = string.Empty;

        /// <summary>
        /// 有效起始日期
        /// </summary>
        public string ValidityStart { get; set; } = string.Empty;

        /// <summary>
        /// 有效終止日期
        /// </summary>
        public string ValidityEnd { get; set; } = string.Empty;
    }
}
