using telvetro.Common;
using System.Text.Json.Serialization;

namespace telvetro.Command.Reader;

/// <summary>
///GetBasicDataJsonV1結果模型
/// </summary>
public class GetBasicDataJsonV1ResultModel : V1ResultModel
{
    /// <summary> 卡片號碼，長度 12 </summary>
    [JsonPropertyName("cardNo")]
    public string CardNo { get; set; } = string.Empty;

    /// <summary> 姓名，長度 20 </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    /// <summary> 統一編號，長度 10 </summary>
    [JsonPropertyName("ROCID")]
    public string RocId { get; set; } = string.Empty;

    /// <summary> 出生日期 </summary>
    [JsonPropertyName("BirthDate")]
    public string BirthDate { get; set; } = string.Empty;

    /// <summary> 性別，長度 1 </summary>
    [JsonPropertyName("sex")]
    public string Sex { get; set; } = string.Empty;

    /// <summary> 健保卡領卡日(轉申請日) </summary>
    [JsonPropertyName("cardIssueDate")]
    public string CardIssueDate { get; set; } = string.Empty;

    /// <summary> 卡片狀態註記，長度 1 </summary>
    [JsonPropertyName("cardStatusNote")]
    public string CardStatusNote { get; set; } = string.Empty;

    /// <summary> 緊急聯絡電話，長度 14 </summary>
    [JsonPropertyName("emergentTel")]
    public string EmergentTel { get; set; } = string.Empty;
}
