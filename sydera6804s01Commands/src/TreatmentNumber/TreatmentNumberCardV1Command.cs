/*
 * MediatR command returning TreatmentNumberCardV1ResultModel; it adds one TreatmentDateTime
 * string, empty by default, to the inherited SAM and HC signature fields.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.TreatmentNumber;

public class TreatmentNumberCardV1Command : VerifySignatureHcModel, IRequest<TreatmentNumberCardV1ResultModel>
{
    /// <summary>
    /// 就醫日期時間 (每次就醫時不同)<br />
    /// YYYYMMDDHHMMSS(卡片年號)
    /// </summary>
    public string TreatmentDateTime { get; set; } = string.Empty;
}
