/*
 * Writes a treatment code to the patient's card, reading diagnosis codes as fixed-width slices of
 * DataWrite. Handle compares the request's trimmed ID and birthday with the card's basic data and
 * returns code 5020 on a mismatch, before any signature is requested. Otherwise it maps a card
 * signature into a TreatmentCodeV1Command, sets the date-time and Format "0", fills the codes and
 * sends it. It then reports the HPC card's ID, written through AppendSpace with width 10, as
 * BufferDocID.
 */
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
/// 台灣ICD-9 寫入就醫識別碼
/// </summary>
public class WriteTreatmentCodeV1ResultModel : V1ResultModel
{

    /// <summary>
    /// 資料格式
    /// 0：身份證格式
    /// 2：居留證格式
    /// </summary>
    [JsonPropertyName("pBufferDocID")]
    public string BufferDocID { get; set; } = string.Empty;
}


/// <summary>
/// 30001 寫入就醫識別碼
/// </summary>
public class WriteTreatmentCodeV1Command : IRequest<WriteTreatmentCodeV1ResultModel>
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
    /// 第一位數 : 確認碼，身分證格式固定為 3
    /// 第 2～10 位數 :設定同補報就醫紀錄
    /// 第 11～15 位數 :主診斷代碼
    /// 第 16～20 位數 :次診斷代碼
    /// 第 21～25 位數 :次診斷代碼
    /// 第 26～30 位數 :次診斷代碼
    /// 第 31～35 位數 :次診斷代碼
    /// 第 36～40 位數 :次診斷代碼
    /// </remarks>
    [JsonPropertyName("pDataWrite")]
    public string DataWrite { get; set; } = string.Empty;


    /// <summary>
    /// 處理程式
    /// </summary>
    public class Handler : IRequestHandler<WriteTreatmentCodeV1Command, WriteTreatmentCodeV1ResultModel>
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
            // The mediator carries all four requests Handle makes; the mapper is used once, for
            // the signature result.
            _mapper = mapper;
            _mediator = mediator;
        }

        /// <summary>
        /// 寫入就醫識別碼
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WriteTreatmentCodeV1ResultModel> Handle(WriteTreatmentCodeV1Command request, CancellationToken cancellationToken)
        {
            // Only these two values are compared with the card; the treatment date-time is trimmed
            // later but checked against nothing.
            var patientId = request.PatientId.Trim(' ', '\0');
            var birthday = request.PatientBirthDate.Trim(' ', '\0');
            var hcBasic = await _mediator.Send(ReadHcBasicV1Command.Instance, cancellationToken);

            // 檢查病患資料是否與健保卡相同，並寫入IC卡
            if (patientId != hcBasic.IdNo)
            {
                return V1ResultHelper.CreateError<WriteTreatmentCodeV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }
            if (birthday != hcBasic.Birthday)
            {
                return V1ResultHelper.CreateError<WriteTreatmentCodeV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }

            var signature = await _mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
            // The mapped signature result is the starting point of the command, and the fields set
            // below are added on top of what the mapping filled.
            var command = _mapper.Map<TreatmentCodeV1Command>(signature);

            command.TreatmentDateTime = request.TreatmentDateTime.Trim(' ', '\0');
            // The ICD-10 handler uses Format "2" with 7-character codes and separator skips; this
            // handler reads plain consecutive 5-character slices instead.
            command.Format = "0";

            #region 處理 DataWrite
            using (var reader = new StringReader(request.DataWrite))
            {
                // Reads 31 characters in total: 1 for AfterCheck, then six 5-character slices.
                // Example: counting from 0, MainCode covers 1–5 and SubCode5 covers 26–30;
                // anything after position 30 is left unread.
                command.AfterCheck = reader.ReadTrimEnd(1);
                command.MainCode = reader.ReadTrimEnd(5);
                command.SubCode1 = reader.ReadTrimEnd(5);
                command.SubCode2 = reader.ReadTrimEnd(5);
                command.SubCode3 = reader.ReadTrimEnd(5);
                command.SubCode4 = reader.ReadTrimEnd(5);
                command.SubCode5 = reader.ReadTrimEnd(5);
            }
            #endregion

            // The send's result is discarded; an exception here propagates out of Handle, whereas
            // the HPC read below is allowed to fail.
            await _mediator.Send(command, cancellationToken);

            //讀取 IC卡基本資料
            var sb = new StringBuilder();
            try
            {
                // Any exception, including cancellation through the token, is caught and replaced
                // by an empty field of width 10, so the method still returns a result after the
                // card write.
                var icBasicData = await _mediator.Send(new ReadHpcBasicV1Command(), cancellationToken);
                sb.AppendSpace(icBasicData.IdNo, 10);
            }
            catch (Exception)
            {
                sb.AppendSpace(string.Empty, 10);
            }

            return new WriteTreatmentCodeV1ResultModel
            {
                BufferDocID = sb.ToString()
            };
        }
    }

}
