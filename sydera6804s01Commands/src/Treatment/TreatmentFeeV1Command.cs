using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Treatment;

/// <summary>
/// Writes fee points only; the 30-day and 180-day inpatient amounts split the inpatient stay by
/// length.
/// </summary>
public class TreatmentFeeV1Command : VerifySignatureHcModel, IRequest<TreatmentFeeV1ResultModel>
{
    /// <summary>
    /// 就醫日期時間 (每次就醫時不同)<br />
    /// YYYYMMDDHHMMSS (卡片年號)
    /// </summary>
    public string TreatmentDateTime { get; set; } = string.Empty;

    /// <summary>
    /// 本次就醫醫療費用點數 - 門診
    /// </summary>
    public int OutpatientFee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診
    /// </summary>
    public int InpatientFee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診未超過 30 日
    /// </summary>
    public int Inpatient30Fee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 住診超過 30 日 未超過 180 日
    /// </summary>
    public int Inpatient180Fee { get; set; }

    /// <summary>
    /// 本次就醫醫療費用點數 - 非健保給付
    /// </summary>
    public int CostFee { get; set; }
}
