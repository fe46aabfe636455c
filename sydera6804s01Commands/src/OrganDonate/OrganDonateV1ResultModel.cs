using sydera6804s01.Models;

namespace sydera6804s01.Commands.OrganDonate;

/// <summary>
/// 讀取器官捐贈註記 _回應結果
/// </summary>
public class OrganDonateV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 器官捐贈
    /// </summary>
    public string? OrganDonate { get; set; }
}
