using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.NewBorn;

/// <summary>
/// 寫入新生兒資料 _寫入
/// </summary>
/// <remarks>
/// 初始新生兒資料。將身分證號碼初始化為F+630000+二位新生兒計數器
/// </remarks>
public class NewBornV1Command : VerifySignatureHcModel, IRequest<NewBornV1ResultModel>
{
    /// <summary>
    /// Newborn data written to the card, paired with NewBornDate below.
    /// </summary>
    public string NewBornBaby { get; set; } = string.Empty;
    /// <summary>
    /// 新生兒日期
    /// </summary>
    public string NewBornDate { get; set; } = string.Empty;
}
