/*
 * Paged MediatR request for LongPrescriptionV1ResultModel with HPC and HC identities; if unset,
 * Skip is 0 and Take is 30.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Prescription;

public class LongPrescriptionV1Query : VerifySignatureHpcHcModel, IRequest<LongPrescriptionV1ResultModel>
{
    /// <summary>
    /// 流水號起始
    /// </summary>
    public int Skip { get; set; }

    /// <summary>
    /// 每次取得筆數
    /// </summary>
    public int Take { get; set; } = 30;
}
