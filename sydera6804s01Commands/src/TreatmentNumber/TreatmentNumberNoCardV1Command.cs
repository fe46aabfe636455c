/*
 * Card-less MediatR command: only SAM-level signature fields plus PatientId, with no HC or HPC
 * identities.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.TreatmentNumber;

public class TreatmentNumberNoCardV1Command : VerifySignatureSamModel, IRequest<TreatmentNumberNoCardV1ResultModel>
{
    /// <summary>
    /// 身分證號碼
    /// </summary>
    public string PatientId { get; set; } = string.Empty;
}
