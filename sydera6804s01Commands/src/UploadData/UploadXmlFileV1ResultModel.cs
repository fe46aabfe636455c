using sydera6804s01.Models;

namespace sydera6804s01.Commands.UploadData;

/// <summary>
/// UploadDateTime and ReciveDateTime are 14-character timestamps, for example 20240101093000 for
/// 09:30:00.
/// </summary>
public class UploadXmlFileV1ResultModel : V1ResultModel
{
    /// <summary>
    /// SAM ID     
    /// </summary>
    public string SamId { get; set; } = string.Empty;

    /// <summary>
    /// 醫事機構代碼         
    /// </summary>
    public string HospitalId { get; set; } = string.Empty;

    /// <summary>
    /// 申報日期時間 	<br />
    /// YYYYMMDDHHMMSS		
    /// </summary>
    public string UploadDateTime { get; set; } = string.Empty;

    /// <summary>
    /// 接收日期時間<br />
    /// YYYYMMDDHHMMSS      
    /// </summary>
    public string ReciveDateTime { get; set; } = string.Empty;
}
