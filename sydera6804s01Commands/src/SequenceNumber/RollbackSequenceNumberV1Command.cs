/*
 * MediatR command returning RollbackSequenceNumberV1ResultModel; it adds one TreatmentDateTime
 * string, empty when the caller omits it.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.SequenceNumber;

public class RollbackSequenceNumberV1Command : VerifySignatureHcModel, IRequest<RollbackSequenceNumberV1ResultModel>
{
    /// <summary>
    /// 就醫日期時間 (退掛之前的就醫日期時間)<br />
    /// YYYYMMDDHHMMSS (卡片年號)
    /// </summary>
    public string TreatmentDateTime { get; set; } = string.Empty;
}
