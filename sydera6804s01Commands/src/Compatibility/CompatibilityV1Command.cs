using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Compatibility;

/// <summary>
/// 元件 DLL 與 API 相容性檢核
/// </summary>
public class CompatibilityV1Command : VerifySignatureSamModel, IRequest<CompatibilityV1ResultModel>
{
    /// <summary>
    /// Component identifier checked for compatibility together with VersionId.
    /// </summary>
    public string ComponentId { get; set; } = string.Empty;

    /// <summary>
    /// Version checked against the component; defaults to empty.
    /// </summary>
    public string VersionId { get; set; } = string.Empty;
}
