/*
 * SAM-signed MediatR upload command with a RecordNumber count and raw FileContent bytes, which are
 * empty rather than null by default.
 */
using sydera6804s01.Models;
using MediatR;
using System;

namespace sydera6804s01.Commands.UploadData;

public class UploadXmlFileV1Command : VerifySignatureSamModel, IRequest<UploadXmlFileV1ResultModel>
{
    /// <summary>
    /// 筆數 (不含檔頭、檔尾) 
    /// </summary>
    public int RecordNumber { get; set; }

    /// <summary>
    /// 上傳檔案內容
    /// </summary>
    public byte[] FileContent { get; set; } = Array.Empty<byte>();
}
