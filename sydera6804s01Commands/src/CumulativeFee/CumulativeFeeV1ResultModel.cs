using sydera6804s01.Models;

namespace sydera6804s01.Commands.CumulativeFee;

/// <summary>
/// 讀取累積負擔金額 _回應
/// </summary>
public class CumulativeFeeV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 歷年門急診自負金額
    /// </summary>
    public int EverPayOutpatient { get; set; }

    /// <summary>
    /// 歷年（門）住診自負金額
    /// </summary>
    public int EverPayInpatient { get; set; }
}
