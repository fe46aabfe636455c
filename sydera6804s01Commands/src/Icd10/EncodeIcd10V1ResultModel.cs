using sydera6804s01.Models;

namespace sydera6804s01.Commands.Icd10;

/// <summary>
/// 把 RIT 値編碼成 ICD -10 值 _回應結果
/// </summary>
public class EncodeIcd10V1ResultModel : V1ResultModel
{
    /// <summary>
    /// Encoded value; stays null when no encode result is set.
    /// </summary>
    public string? EncCode { get; set; }
}
