/*
 * MediatR request to decode an ICD-10 value, answered with DecodeIcd10V1ResultModel.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Icd10;

/// <summary>
/// 解碼 ICD -10 值
/// </summary>
public class DecodeIcd10V1Query : VerifySignatureSamModel, IRequest<DecodeIcd10V1ResultModel>
{
    /// <summary>
    /// The encoded value to decode; empty by default, never null.
    /// </summary>
    public string EncCode { get; set; } = string.Empty;
}
