namespace sydera6804s01.Commands.RegisterPregnant;

/// <summary>
/// One prenatal check record; HospitalId is 10 characters.
/// </summary>
public class PregnancyV1DataModel
{
    /// <summary>
    /// 服務日期
    /// </summary>
    public string? CheckDate { get; set; }

    /// <summary>
    /// 醫事機構代碼<br />
    /// 10 碼
    /// </summary>
    public string HospitalId { get; set; } = string.Empty;

    /// <summary>
    /// 服務代碼
    /// </summary>
    public string ItemCode { get; set; } = string.Empty;
}
