using sydera6804s01.Models;

namespace sydera6804s01.Commands.HcContent;

/// <summary>
/// 自該卡片讀取安全模組上次存取卡片日期(yyyymmdd)，然後向健保署下載該日期之後最新的 word 檔，更新其卡片上之 health content 資料檔
/// </summary>
public class UpdateHcContentV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Shared mutable instance returned after the update; changing it affects every caller that
    /// returns it.
    /// </summary>
    public readonly static UpdateHcContentV1ResultModel Instance = new UpdateHcContentV1ResultModel();
}
