using telvetro.Common;
using System.Text.Json.Serialization;

namespace telvetro.Command.Reader;

/// <summary>
///GetRegisterBasicJsonV1結果模型
/// </summary>
public class GetRegisterBasicJsonV1ResultModel : V1ResultModel
{
    /// <summary>
    ///初始化 <see cref="GetRegisterBasicJsonV1ResultModel"/> 類別
    /// </summary>
    public GetRegisterBasicJsonV1ResultModel()
    {
    }

    /// <summary> 卡片號碼，長度 12<para /> trim = true </summary>
    [JsonPropertyName("cardNo")]
    public string CardNo { get; set; } = string.Empty;

    /// <summary> 姓名，長度 20。<para /> （海外地區之外字，會以®之類無法讀入的文字符號無法被顯示； <para /> 若有®之類無法被顯示出來的文字符號，再自行填入。）<para /> trim = true, Encoding = big5 </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    /// <summary> 統一編號，長度 10 <para /> 外籍人士，有時出生年月日及統一編號會填入相同的內容。<para />(會以「1984010119840101」的方式去填入。　　建議使用出生年月日去辨別便好。）<para /> trim = true, Encoding = ascii </summary>
    [JsonPropertyName("ROCID")]
    public string RocId { get; set; } = string.Empty;

    /// <summary> 出生日期 <para /> 外籍人士，有時出生年月日及統一編號會填入相同的內容。<para />(會以「1984010119840101」的方式去填入。　　建議使用出生年月日去辨別便好。）<para /> trim = true, Encoding = ascii </summary>
    [JsonPropertyName("BirthDate")]
    public string BirthDate { get; set; } = string.Empty;

    /// <summary> 性別，長度 1<para /> trim = true, Encoding = ascii </summary>
    [JsonPropertyName("sex")]
    public string Sex { get; set; } = string.Empty;

    /// <summary> 健保卡領卡日(轉申請日)  </summary>
    [JsonPropertyName("cardIssueDate")]
    public string CardIssueDate { get; set; } = string.Empty;

    /// <summary> 卡片狀態註記，可為任一英文大小寫或數字；長度 1  </summary>
    [JsonPropertyName("cardStatusNote")]
    public string CardStatusNote { get; set; } = string.Empty;

    /// <summary> 保險證明碼，長度 2<para /> trim = true, Encoding = ascii </summary>
    [JsonPropertyName("HICCode")]
    public string HicCode { get; set; } = string.Empty;

    /// <summary> 保險類型碼，長度 1<para /> trim = true, Encoding = ascii </summary>
    [JsonPropertyName("HICTypeNote")]
    public string HicTypeNote { get; set; } = string.Empty;

    /// <summary> 健保卡效期  </summary>
    [JsonPropertyName("cardExpireDate")]
    public string CardExpireDate { get; set; } = string.Empty;

    /// <summary> 診次</summary>
    [JsonPropertyName("AvailableClinicTimes")]
    public string AvailableClinicTimes { get; set; } = string.Empty;

    /// <summary> 新生兒出生日期</summary>
    [JsonPropertyName("newBornDate")]
    public string NewBornDate { get; set; } = string.Empty;

    /// <summary> 新生兒註記</summary>
    [JsonPropertyName("NewBornNote")]
    public string NewBornNote { get; set; } = string.Empty;
}
