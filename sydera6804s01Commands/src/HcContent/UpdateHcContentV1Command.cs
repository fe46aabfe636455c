using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.HcContent;

/// <summary>
/// 自該卡片讀取安全模組上次存取卡片日期(yyyymmdd)，然後向健保署下載該日期之後最新的 word 檔，更新其卡片上之 health content 資料檔
/// </summary>
/// <remarks>
/// 自該卡片讀取安全模組上次存取卡片日期(yyyymmdd)，然後向健保署下載該日期之後最新的 word 檔，更新其卡片上之 health content 資料檔
/// </remarks>
public class UpdateHcContentV1Command : VerifySignatureHcModel, IRequest<UpdateHcContentV1ResultModel>
{
}
