using sydera6804s01.Models;

namespace sydera6804s01.Commands.BasicData;

/// <summary>
/// 讀取基本資料 _回應結果
/// </summary>
public class BasicDataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 健保憑證卡號
    /// </summary>
    public string? CardSn { get; set; }

    /// <summary>
    /// 姓名
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 身分證號碼
    /// </summary>
    public string? IdCardNum { get; set; }

    /// <summary>
    /// 出生日期
    /// </summary>
    public string? Birthday { get; set; }

    /// <summary>
    /// 性別
    /// 1.女
    /// 2.男
    /// </summary>
    public string? Sex { get; set; }

    /// <summary>
    /// 發卡日期
    /// </summary>
    public string? DateIssue { get; set; }

    /// <summary>
    /// 註銷日期
    /// </summary>
    public string? CancelTermination { get; set; }

    /// <summary>
    /// 緊急連絡電話
    /// </summary>
    public string? EmergentTel { get; set; }
}
