using sydera6804s01.Models;

namespace sydera6804s01.Commands.RegisterBasic;

/// <summary>
/// TreatmentCounter ranges 0 to 8; null means it was not read.
/// </summary>
public class RegisterBasic2DataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 卡片有期限 (YYYYMMDD)
    /// </summary>
    public string? CardValidity { get; set; }

    /// <summary>
    /// 就醫可用次數 (0~8)
    /// </summary>
    public int? TreatmentCounter { get; set; }
}
