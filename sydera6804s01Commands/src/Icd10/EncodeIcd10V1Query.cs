using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Icd10;

/// <summary>
/// 把 RIT 値編碼成 ICD -10 值
/// </summary>
public class EncodeIcd10V1Query : VerifySignatureSamModel, IRequest<EncodeIcd10V1ResultModel>
{
    /// <summary>
    /// Value to encode into ICD-10; defaults to empty rather than null.
    /// </summary>
    public string Code { get; set; } = string.Empty;
}
