using sydera6804s01.Models;

namespace sydera6804s01.Commands.Icd10;

/// <summary>
/// 解碼 ICD -10 值 _回應結果
/// </summary>
public class DecodeIcd10V1ResultModel : V1ResultModel
{
    /// <summary>
    /// Decoded value; stays null when no decode result is set.
    /// </summary>
    public string? DecCode { get; set; }
}
