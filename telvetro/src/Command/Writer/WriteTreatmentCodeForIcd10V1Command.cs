using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6803s01.Commands.Hpc;
using sydera6804s01.Commands.Treatment;
using sydera6804s01.Models;
using MediatR;
using System.Text;
using System.Text.Json.Serialization;

namespace telvetro.Command.Writer;


/// <summary>
/// 台灣ICD-10 寫入就醫識別碼
/// </summary>
public class WriteTreatmentCodeForIcd10V1ResultModel : V1ResultModel
{

    /// <summary>
    /// 資料格式
    /// 0：身分證格式
    /// 2：居留證格式
    /// </summary>
    [JsonPropertyName("pBufferDocID")]
    public string BufferDocID { get; set; } = string.Empty;
}


/// <summary>
/// 30001 寫入就醫識別碼
/// </summary>
public class WriteTreatmentCodeForIcd10V1Command : IRequest<WriteTreatmentCodeForIcd10V1ResultModel>
{
    /// <summary>
    /// 就醫日期時間 YYYMMDDHHMMM
    /// </summary>
    [JsonPropertyName("pDateTime")]
    public string TreatmentDateTime { get; set; } = string.Empty;

    /// <summary>
    /// 身分證號
    /// </summary>
    [JsonPropertyName("pPatientID")]
    public string PatientId { get; set; } = string.Empty;

    /// <summary>
    /// 生日 YYYMMDD
    /// </summary>
    [JsonPropertyName("pPatientBirthDate")]
    public string PatientBirthDate { get; set; } = string.Empty;

    /// <summary>
    /// 寫入資料
    /// </summary>
    /// <remarks>
    /// 第一位數：確認碼，身分證格式固定為 3
    /// 第 2～13 位數：設定同補報就醫紀錄       （12位掛號序號）
    /// 第 14～18 位數：主診斷代碼
    /// 第 19～20 位數：兩個空白 ( 應用 ASCII 0x30，即以文字 "0" 替代 )
    /// 第 21～25 位數：次診斷代碼
    /// 第 26～27 位數：兩個空白 ( 應用 ASCII 0x30，即以文字 "0" 替代 )
    /// 第 28～32 位數：次診斷代碼
    /// 第 33～34 位數：兩個空白 ( 應用 ASCII 0x30，即以文字 "0" 替代 )
    /// 第 35～39 位數：次診斷代碼
    /// 第 40～41 位數：兩個空白 ( 應用 ASCII 0x30，即以文字 "0" 替代 )
    /// 第 42～46 位數：次診斷代碼
    /// 第 47～48 位數：兩個空白 ( 應用 ASCII 0x30，即以文字 "0" 替代 )
    /// 第 49～53 位數：次診斷代碼
    /// 第 54 位：委託單位代碼
    /// </remarks>
    [JsonPropertyName("pDataWrite")]
    public string DataWrite { get; set; } = string.Empty;


    /// <summary>
    /// 處理程式
    /// </summary>
    public class Handler : IRequestHandler<WriteTreatmentCodeForIcd10V1Command, WriteTreatmentCodeForIcd10V1ResultModel>
    {
        /// <summary>
        /// 服務類別
        /// </summary>
        private const string C_SERVICE_TYPE = "02";
        /// <summary>
        /// 媒介者
        /// </summary>
        private readonly IMediator _mediator;

        /// <summary>
        /// 映射器
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// 建構函示
        /// </summary>
        /// <param name="mediator"></param>
        /// <param name="mapper"></param>
        public Handler(IMediator mediator, IMapper mapper)
        {
            _mapper = mapper;
            _mediator = mediator;
        }

        /// <summary>
        /// 寫入就醫識別碼
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WriteTreatmentCodeForIcd10V1ResultModel> Handle(WriteTreatmentCodeForIcd10V1Command request, CancellationToken cancellationToken)
        {
            // Spaces and NULs are trimmed before comparing with the card, because callers may pad
            // these fields.
            var patientId = request.PatientId.Trim(' ', '\0');
            var birthday = request.PatientBirthDate.Trim(' ', '\0');
            var hcBasic = await _mediator.Send(ReadHcBasicV1Command.Instance, cancellationToken);

            // 檢查病患資料是否與健保卡相同，並寫入IC卡
            if (patientId != hcBasic.IdNo)
            {
                return V1ResultHelper.CreateError<WriteTreatmentCodeForIcd10V1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }
            if (birthday != hcBasic.Birthday)
            {
                return V1ResultHelper.CreateError<WriteTreatmentCodeForIcd10V1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }

            // The card is signed only after both identity checks pass.
            var signature = await _mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
            var command = _mapper.Map<TreatmentCodeV1Command>(signature);

            command.TreatmentDateTime = request.TreatmentDateTime.Trim(' ', '\0');
            // Format "2" marks this ICD-10 layout. The ICD-9 handler sends "0" instead.
            command.Format = "2";

            #region 處理 DataWrite
            // The reader consumes 1+1+7+(2+7)*5+2+1 = 55 characters. Each 7-character code is
            // right-trimmed, and each 2-character gap after a code is skipped.
            using (var reader = new StringReader(request.DataWrite))
            {
                command.AfterCheck = reader.ReadTrimEnd(1);
                // The character after the check code is skipped without being stored.
                reader.Skip(1);
                command.MainCode = reader.ReadTrimEnd(7);
                reader.Skip(2);
                command.SubCode1 = reader.ReadTrimEnd(7);
                reader.Skip(2);
                command.SubCode2 = reader.ReadTrimEnd(7);
                reader.Skip(2);
                command.SubCode3 = reader.ReadTrimEnd(7);
                reader.Skip(2);
                command.SubCode4 = reader.ReadTrimEnd(7);
                reader.Skip(2);
                command.SubCode5 = reader.ReadTrimEnd(7);
                // Reading the 55th character only consumes it, and its value is not used.
                reader.Skip(1); //撥掉最後一碼
            }
            #endregion

            await _mediator.Send(command, cancellationToken);

            //讀取 IC卡基本資料
            var sb = new StringBuilder();
            // If reading the professional card fails for any reason, the result still succeeds
            // with 10 spaces in place of the holder's ID.
            try
            {
                var icBasicData = await _mediator.Send(new ReadHpcBasicV1Command(), cancellationToken);
                // The holder's ID is padded to 10 characters so the output field is always 10
                // wide.
                sb.AppendSpace(icBasicData.IdNo, 10);
            }
            catch (Exception)
            {
                sb.AppendSpace(string.Empty, 10);
            }

            return new WriteTreatmentCodeForIcd10V1ResultModel
            {
                BufferDocID = sb.ToString()
            };
        }
    }

    /// <summary>
    /// 組裝
    /// </summary>
    public class InnerProfile : Profile
    {
        /// <summary>
        /// 建構函式
        /// </summary>
        public InnerProfile()
        {
            CreateMap<SignatureHcV1ResultModel, TreatmentCodeV1Command>().IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
        }
    }
}
