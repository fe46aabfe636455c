namespace sydera6804s01.Commands.RegisterPrevent;

/// <summary>
/// One preventive-care record; HospitalId is 10 characters.
/// </summary>
public class PreventiveV1DataModel
{
    /// <summary>
    /// 服務日期
    /// </summary>
    public string? ServiceDate { get; set; }

    /// <summary>
    /// 保健項目代碼
    /// </summary>
    public string InsurItem { get; set; } = string.Empty;

    /// <summary>
    /// 醫事機構代碼<br />
    /// 10 碼
    /// </summary>
    public string HospitalId { get; set; } = string.Empty;

    /// <summary>
    /// 服務代碼
    /// </summary>
    public string ServiceCode { get; set; } = string.Empty;
}
