using sydera6804s01.Models;

namespace sydera6804s01.Commands.CriticalIllness;

/// <summary>
/// 讀取重大傷病卡一 _回應結果
/// </summary>
public class CriticalIllnessOnlyHcV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 重大傷病 (負回應請填空白)
    /// </summary>
    public IList<CriticalIllnessOnlyHcModel> CriticalIllnesses { get; set; } = Array.Empty<CriticalIllnessOnlyHcModel>();

    /// <summary>
    /// Restriction treatment read alongside the illness list; it defaults to empty so a negative
    /// response yields blank text, in line with the blank rule on the list above.
    /// </summary>
    public string RestrictionTreatment { get; set; } = string.Empty;

    /// <summary>
    /// 重大傷病卡
    /// </summary>
    public class CriticalIllnessOnlyHcModel
    {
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
