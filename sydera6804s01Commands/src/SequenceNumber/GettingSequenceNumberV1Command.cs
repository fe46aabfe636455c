using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.SequenceNumber;

/// <summary>
/// Obtains a sequence number; TreatmentItem takes single-character visit categories such as "5" or
/// "A".
/// </summary>
public class GettingSequenceNumberV1Command : VerifySignatureHcModel, IRequest<GettingSequenceNumberV1ResultModel>
{
    /// <summary>
    /// 列印就醫序號
    /// </summary>
    public string AfterCheck { get; set; } = string.Empty;

    /// <summary>
    /// 新生兒就醫類別
    /// </summary>
    public string? BabyTreatment { get; set; }

    /// <summary>
    /// 就醫類別 <br />
    /// 門診：[5]:急診醫療費用 [6]:其它門診 [7]:預防保健或孕婦產前檢查費用 [A]:轉診檢查 [C]:ement 檢查的小兒 [G]:慢性病連續處方箋(RX) [H]:慢性病連續處方箋(RY) [I]:慢性病連續處方箋(RZ) [J]:免回診慢性病連續處方箋<br />
    /// 住診：[1]:本院<br />其他門診：[3]:本院領藥
    /// </summary>
    public string TreatmentItem { get; set; } = string.Empty;
}
