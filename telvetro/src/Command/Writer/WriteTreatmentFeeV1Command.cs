/*
 * Writes the general co-payment fees for a visit onto the health card. Handle trims the request's
 * ID and birthday and compares them with the card read through ReadHcBasicV1Command. A mismatch
 * ends the call with error 5020 before any signature is requested. Otherwise it asks for a
 * signature with service type "02" and maps it onto a TreatmentFeeV1Command. It then copies the
 * visit time, splits the 38-digit DataWrite string into five fee amounts and sends the command.
 * InnerProfile reuses the SignatureHcV1ResultModel-to-VerifySignatureHcModel map, so the signature
 * fields land on the fee command.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Treatment;
using sydera6804s01.Models;
using MediatR;
using System.Text.Json.Serialization;

namespace telvetro.Command.Writer;

/// <summary>
/// 30003 寫入一般部分負擔
/// </summary>
public class WriteTreatmentFeeV1Command : IRequest<WriteTreatmentFeeV1ResultModel>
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
    /// 第 1～8 位數 : 門診醫療費用
    /// 第 9～16 位數 : 門診部分負擔費用
    /// 第 17～24 位數 : 住院醫療費用
    /// 第 25～31 位數 : 住院部分負擔費用(急性30日、慢性180日以下)
    /// 第 32～38 位數 : 住院部分負擔費用(急性31日、慢性181日以上)
    /// </remarks>
    [JsonPropertyName("pDataWrite")]
    public string DataWrite { get; set; } = string.Empty;


    /// <summary>
    /// 處理程式
    /// </summary>
    public class Handler : IRequestHandler<WriteTreatmentFeeV1Command, WriteTreatmentFeeV1ResultModel>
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
        /// 寫入一般部分負擔
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WriteTreatmentFeeV1ResultModel> Handle(WriteTreatmentFeeV1Command request, CancellationToken cancellationToken)
        {
            // Trailing spaces and NUL characters are stripped so that padded input such as
            // "A123456789\0\0" still equals the card's "A123456789". The comparison is ordinal and
            // case-sensitive.
            var patientId = request.PatientId.Trim(' ', '\0');
            var birthday = request.PatientBirthDate.Trim(' ', '\0');
            // Read before signing, so a wrong patient is refused without touching the card.
            var hcBasic = await _mediator.Send(ReadHcBasicV1Command.Instance, cancellationToken);

            // 檢查病患資料是否與健保卡相同，並寫入IC卡
            if (patientId != hcBasic.IdNo)
            {
                // Both the ID check and the birthday check answer the same code and message, so
                // the caller cannot tell which field differed.
                return V1ResultHelper.CreateError<WriteTreatmentFeeV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }
            if (birthday != hcBasic.Birthday)
            {
                return V1ResultHelper.CreateError<WriteTreatmentFeeV1ResultModel>(ReturnCodes.C_5020, "要寫入的資料和健保IC卡不是屬於同一人");
            }

            // Service type "02" is used here for writing, where the readers use "01".
            var signature = await _mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
            // The command is created by the mapper so that it carries the signature fields, and
            // the visit data is filled in afterwards.
            var command = _mapper.Map<TreatmentFeeV1Command>(signature);

            command.TreatmentDateTime = request.TreatmentDateTime.Trim(' ', '\0');

            #region 處理 DataWrite
            // 8+8+8+7+7 = 38 digits, in the order GetTreatmentNoNeedHPCV1Command reads them back.
            using (var reader = new StringReader(request.DataWrite))
            {
                // StringReader is positional, so these calls must stay in this order with these
                // widths. They take positions 1–8, 9–16, 17–24, 25–31 and 32–38 of DataWrite.
                command.OutpatientFee = reader.ReadInt32(8);
                command.CostFee = reader.ReadInt32(8);
                command.InpatientFee = reader.ReadInt32(8);
                command.Inpatient30Fee = reader.ReadInt32(7);
                command.Inpatient180Fee = reader.ReadInt32(7);
            }
            #endregion

            // The answer of the fee command is not inspected; reaching this point returns the
            // shared success model.
            await _mediator.Send(command, cancellationToken);

            return WriteTreatmentFeeV1ResultModel.Instance;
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
            // IncludeBase makes this map inherit the member configuration of the base map from the
            // signature result to VerifySignatureHcModel.
            CreateMap<SignatureHcV1ResultModel, TreatmentFeeV1Command>().IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
        }
    }
}
