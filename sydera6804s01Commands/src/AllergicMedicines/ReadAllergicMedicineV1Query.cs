/*
 * MediatR request for a patient's allergic medicines, answered with
 * ReadAllergicMedicineV1ResultModel.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// 讀取過敏藥物
/// </summary>
public class ReadAllergicMedicineV1Query : VerifySignatureHpcHcModel, IRequest<ReadAllergicMedicineV1ResultModel>
{
    public int Skip { get; set; }

    /// <summary>
    /// Take defaults to 3 and Skip to 0 when the caller leaves them unset.
    /// </summary>
    public int Take { get; set; } = 3;
}
