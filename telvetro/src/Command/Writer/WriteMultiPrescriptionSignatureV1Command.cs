/*
 * Writes one or more prescription records to the patient's card through MediatR requests. Handle
 * trims the request strings and reads the card's basic data, stopping with code 5020 unless the ID
 * and birthday match it. It then requests a card signature, maps that result into a
 * PrescriptionV1Command via InnerProfile, fills its Prescriptions list from fixed-width slices of
 * DataWrite and sends it. The signature items returned by that send are joined into the result's
 * Buffer. Because the steps run in this order, a malformed DataWrite is only detected after a
 * signature has been requested.
 */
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
/// 寫入多筆處方簽
/// </summary>
public class WriteMultiPrescriptionSignatureV1Command : IRequest<WriteMultiPrescriptionSignatureV1ResultModel>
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
    /// 處方筆數1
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
    public class Handler : IRequestHandler<WriteMultiPrescriptionSignatureV1Command, WriteMultiPrescriptionSignatureV1ResultModel>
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
            // Handle sends three requests through the mediator and uses the mapper once, to turn
            // the signature result into the prescription command.
            _mapper = mapper;
            _mediator = mediator;
        }

        /// <summary>
        /// 寫入多筆處方簽
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WriteMultiPrescriptionSignatureV1ResultModel> Handle(WriteMultiPrescriptionSignatureV1Command request, CancellationToken cancellationToken)
        {
            // Spaces and NUL characters are stripped from both ends so padded input still compares
            // equal to the card values; the trimmed date-time is also the value each record's
            // first 13 characters must match.
            var treatmentDateTime = request.TreatmentDateTime.Trim(' ', '\0');
            var patientId = request.PatientId.Trim(' ', '\0');
            var birthday = request.PatientBirthDate.Trim(' ', '\0');
            var hcBasic = await _mediator.Send(ReadHcBasicV1Command.Instance, cancellationToken);

            // 檢查病患資料是否與健保卡相同，並寫入IC卡
            if (patientId != hcBasic.IdNo)
            {
                return V1ResultHelper.CreateError<WriteMultiPrescriptionSignatureV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }
            if (birthday != hcBasic.Birthday)
            {
                return V1ResultHelper.CreateError<WriteMultiPrescriptionSignatureV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }

            // A DataWrite whose length is not a multiple of 61, or whose record date-time differs,
            // still causes this signature call before the 6018 error is returned.
            var signature = await _mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
            var command = _mapper.Map<PrescriptionV1Command>(signature);

            command.TreatmentDateTime = treatmentDateTime;
            // Starts empty; when DataWrite is empty the loop never runs and the command is sent
            // with no prescriptions.
            command.Prescriptions = new List<PrescriptionV1Command.PrescriptionModel>();

            #region 處理 DataWrite
            // Each record is 61 characters (13+1+12+6+18+2+7+2). A DataWrite of 122 characters
            // gives two records; a length that is not a multiple of 61 returns code 6018.
            int p = 0;
            while (p < request.DataWrite.Length)
            {
                // Example: with length 100, the first record covers 0–60 and p becomes 61; then 61
                // + 61 = 122 > 100, so the partial second record is rejected here.
                if (p + 61 > request.DataWrite.Length)
                {
                    return V1ResultHelper.CreateError<WriteMultiPrescriptionSignatureV1ResultModel>(ReturnCodes.C_6018, "參數錯誤");
                }

                PrescriptionV1Command.PrescriptionModel pm = new PrescriptionV1Command.PrescriptionModel();

                // Fields are copied as raw slices with no trimming, so any padding inside a record
                // is passed on unchanged.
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
                p += 2;

                // The untrimmed 13-character slice is compared with the trimmed request date-time,
                // so every record must carry exactly that value; one mismatch rejects the whole
                // request before anything is sent.
                if (pm.TreatmentDateTime != treatmentDateTime)
                {
                    return V1ResultHelper.CreateError<WriteMultiPrescriptionSignatureV1ResultModel>(ReturnCodes.C_6018, "參數錯誤");
                }

                command.Prescriptions.Add(pm);
            }
            #endregion

            var ret = await _mediator.Send(command, cancellationToken);
            var buffer = new StringBuilder();
            // SignatureItems is taken as non-null; each item is appended in list order through
            // AppendHex with width 40, so the Buffer concatenates one formatted entry per returned
            // item.
            for (int i = 0; i < ret.SignatureItems!.Count; i++)
            {
                var item = ret.SignatureItems.ElementAtOrDefault(i);
                buffer.AppendHex(item, 40);
            }

            return new WriteMultiPrescriptionSignatureV1ResultModel
            {
                Buffer = buffer.ToString()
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
            // IncludeBase reuses the member configuration of the
            // SignatureHcV1ResultModel-to-VerifySignatureHcModel map, so that base map must also
            // be configured.
            CreateMap<SignatureHcV1ResultModel, PrescriptionV1Command>().IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
        }
    }
}
