using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Prescription;
using sydera6804s01.Models;
using MediatR;
using System.Text;
using System.Text.Json.Serialization;

namespace telvetro.Command.Writer;

/// <summary>
/// 30005 寫入處方簽
/// </summary>
public class WritePrescriptionSignatureV1ResultModel : BufferV1ResultModel
{
    /// <summary>
    /// 建構函式
    /// </summary>
    public WritePrescriptionSignatureV1ResultModel()
    {
    }

    /// <summary>
    /// 單一實體
    /// </summary>
    public static readonly WritePrescriptionSignatureV1ResultModel Instance = new();
}

/// <summary>
/// 30005 寫入處方簽
/// </summary>
public class WritePrescriptionSignatureV1Command : IRequest<WritePrescriptionSignatureV1ResultModel>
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
    /// 同一開立醫療院所
    /// 開立日期時間
    /// 處方科別
    /// 主治醫師代碼
    /// 醫師姓名
    /// 院所代號
    /// 合約類別
    /// 藥品結帳代碼
    /// 用法用藥科別（藥品結帳時才要傳入）
    /// </remarks>
    [JsonPropertyName("pDataWrite")]
    public string DataWrite { get; set; } = string.Empty;


    /// <summary>
    /// 處理程式
    /// </summary>
    public class Handler : IRequestHandler<WritePrescriptionSignatureV1Command, WritePrescriptionSignatureV1ResultModel>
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
        /// 寫入處方簽
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WritePrescriptionSignatureV1ResultModel> Handle(WritePrescriptionSignatureV1Command request, CancellationToken cancellationToken)
        {
            // Trimming spaces and NULs lets padded fixed-width input match the card data and the
            // record's own date-time.
            var treatmentDateTime = request.TreatmentDateTime.Trim(' ', '\0');
            var patientId = request.PatientId.Trim(' ', '\0');
            var birthday = request.PatientBirthDate.Trim(' ', '\0');
            var hcBasic = await _mediator.Send(ReadHcBasicV1Command.Instance, cancellationToken);

            // 檢查病患資料是否與健保卡相同，並寫入IC卡
            if (patientId != hcBasic.IdNo)
            {
                // The ID and birth-date mismatches share code 5020, so the two cases cannot be
                // told apart from the result.
                return V1ResultHelper.CreateError<WritePrescriptionSignatureV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }
            if (birthday != hcBasic.Birthday)
            {
                return V1ResultHelper.CreateError<WritePrescriptionSignatureV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }

            // The card signature is obtained before the record is parsed, so a short DataWrite
            // costs one signature call before code 6018 is returned.
            var signature = await _mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
            var command = _mapper.Map<PrescriptionV1Command>(signature);

            command.TreatmentDateTime = treatmentDateTime;
            command.Prescriptions = new List<PrescriptionV1Command.PrescriptionModel>();

            #region 處理 DataWrite
            // Only one 61-character record is read from the front of DataWrite. Any characters
            // past position 61 are ignored, and fewer than 61 returns code 6018.
            if (request.DataWrite.Length < 61)
            {
                return V1ResultHelper.CreateError<WritePrescriptionSignatureV1ResultModel>(ReturnCodes.C_6018, "參數錯誤");
            }

            var p = 0;
            var pm = new PrescriptionV1Command.PrescriptionModel();
            pm.TreatmentDateTime = request.DataWrite[p..(p + 13)];
            p += 13;
            pm.TreatmentItem = request.DataWrite[p..(p + 1)];
            p += 1;
            pm.TreatmentItemCode = request.DataWrite[p..(p + 12)];
            p += 12;
            pm.TreatmentPosition = request.DataWrite[p..(p + 6)];
            p += 6;
            pm.Usage = request.DataWrite[p..(p + 18)];
            p += 18;
            pm.Days = request.DataWrite[p..(p + 2)];
            p += 2;
            pm.TotalQuantity = request.DataWrite[p..(p + 7)];
            p += 7;
            pm.DeliveryNotes = request.DataWrite[p..(p + 2)];

            // The record's date-time must match pDateTime exactly after trimming, otherwise code
            // 6018 is returned and nothing is written.
            if (pm.TreatmentDateTime != treatmentDateTime)
            {
                return V1ResultHelper.CreateError<WritePrescriptionSignatureV1ResultModel>(ReturnCodes.C_6018, "參數錯誤");
            }

            command.Prescriptions.Add(pm);
            #endregion

            var ret = await _mediator.Send(command, cancellationToken);
            var buffer = new StringBuilder();
            // The output is 40 hex characters per signature item returned by the write.
            for (int i = 0; i < ret.SignatureItems!.Count; i++)
            {
                var item = ret.SignatureItems.ElementAtOrDefault(i);
                buffer.AppendHex(item, 40);
            }

            return new WritePrescriptionSignatureV1ResultModel
            {
                Buffer = buffer.ToString()
            };
        }
    }

}
