using sydera6804s01.Models;

namespace sydera6804s01.Commands.Insurance;

/// <summary>
/// 快速檢核-健保卡片讀取
/// </summary>
public class QuickInsuranceV1ResultModel : V1ResultModel
{
}
