using sydera6804s01.Models;

namespace sydera6804s01.Commands.Compatibility;

/// <summary>
/// 元件 DLL 與 API 相容性檢核 _回應結果
/// </summary>
public class CompatibilityV1ResultModel : V1ResultModel
{
}
