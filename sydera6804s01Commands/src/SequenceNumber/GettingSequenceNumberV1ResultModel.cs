using sydera6804s01.Models;

namespace sydera6804s01.Commands.SequenceNumber;

/// <summary>
/// IsSameDay folds a three-valued card mark (0, 1, 2) into a bool, so the same-department and
/// different-department cases cannot be told apart.
/// </summary>
public class GettingSequenceNumberV1ResultModel : V1ResultModel
{
    public string? TreatmentDateTime { get; set; }

    /// <summary>
    /// 就醫序號
    /// </summary>
    public string? SequenceNumber { get; set; }

    /// <summary>
    /// 簽章資料
    /// </summary>
    public byte[]? Signature { get; set; }

    /// <summary>
    /// SAM ID
    /// </summary>
    public string? SamId { get; set; }

    /// <summary>
    /// 醫事機構代碼
    /// </summary>
    public string? HospitalId { get; set; }

    /// <summary>
    /// 就醫識別碼
    /// </summary>
    public string? TreatmentNumber { get; set; }

    /// <summary>
    /// 當日就診重覆註記<br />
    /// [0]:非當日就診重覆 [1]:同一診療科當日就診重覆 [2]:不同診療科當日就診重覆
    /// </summary>
    public bool IsSameDay { get; set; }

    /// <summary>
    /// 重大傷病未註銷逾時效註記<br />
    /// [0]:有效;[1]:逾時效未註銷<br />
    /// 只適用不需上傳重大傷病磁片註銷(細節請參考四、系統串接考量事項-四)
    /// </summary>
    public bool HvExpire { get; set; }

    /// <summary>
    /// 住診提醒釋出註記（1：提醒；0：不提醒）
    /// </summary>
    public bool InpatientNotify { get; set; }
}
