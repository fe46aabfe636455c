/*
 * Builds the critical illness and chronic prescription mark buffer in the layout without brackets.
 * Handle reads the reader status. With a PIN-verified HPC, QueryForHpcHc signs with HPC and HC,
 * maps to CriticalIllnessV1Query with Format 0, and writes up to five illnesses plus the marks.
 * Otherwise QueryForHc signs with the HC alone, maps to CriticalIllnessOnlyHcV1Query and writes
 * the same widths with codes and marks blank, returning code C_5141 alongside the buffer.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Common;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.CriticalIllness;
using sydera6804s01.Models;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// C#特店_取得慢性病連續處方箋領藥註記及重大傷病註記Command
    /// </summary>
    public class GetCriticalIllnessV1Command : IRequest<GetCriticalIllnessV1ResultModel>
    {
        /// <summary>
        /// The command is stateless, so this single instance can be reused for every send.
        /// </summary>
        public static readonly GetCriticalIllnessV1Command Instance = new GetCriticalIllnessV1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetCriticalIllnessV1Command, GetCriticalIllnessV1ResultModel>
        {
            /// <summary>
            /// 服務類別代號
            /// </summary>
            private const string C_SERVICE_TYPE = "01";

            private readonly IMediator _mediator;

            private readonly IMapper _mapper;

            public Handler(IMediator mediator, IMapper mapper)
            {
                _mapper = mapper;
                _mediator = mediator;
            }

            /// <summary>
            /// Command處理站
            /// </summary>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns></returns>
            public async Task<GetCriticalIllnessV1ResultModel> Handle(
                GetCriticalIllnessV1Command request,
                CancellationToken cancellationToken)
            {
                // The status is read before any signature, because it decides which signature
                // command is sent.
                var nowStatus = await _mediator.Send(GettingStatusV1Query.Instance, cancellationToken);

                // Only a PIN-verified HPC allows the codes and marks to be read; any other
                // state gets dates only.
                if (nowStatus.Status.Hpc.Status == sydera6803s01.Common.NhiHpcStatus.PinVerified)
                {
                    return await this.QueryForHpcHc(cancellationToken);
                }

                return await this.QueryForHc(cancellationToken);
            }

            private async Task<GetCriticalIllnessV1ResultModel> QueryForHpcHc(CancellationToken cancellationToken)
            {
                var signatureHpcHcResult = await _mediator.Send(new SignatureHpcHcV1Command() { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var criticalIllnessQuery = _mapper.Map<CriticalIllnessV1Query>(signatureHpcHcResult);
                // This is assigned after mapping and overrides any Format the map set; the ICD-10
                // command sends 2 here instead.
                criticalIllnessQuery.Format = "0";

                var queryResult = await _mediator.Send(criticalIllnessQuery, cancellationToken);

                var sb = new System.Text.StringBuilder();

                // There are five fixed slots of 5+7+7 = 19 characters when each field fills its
                // width, 95 in all. ElementAtOrDefault yields null beyond the list, so missing
                // slots pass null and entries past the fifth are dropped.
                for (int i = 0; i < 5; i++)
                {
                    var item = queryResult.CriticalIllnesses.ElementAtOrDefault(i);
                    sb.AppendSpace(item?.CiCode, 5);
                    sb.AppendSpace(item?.ValidityStart, 7);
                    sb.AppendSpace(item?.ValidityEnd, 7);
                }

                // The marks take widths 1+1+1+2 and RestrictionTreatment takes 14, so the full
                // buffer spans 95+5+14 = 114 when every field fills its width.
                sb.AppendSpace(queryResult.DentistMark, 1);
                sb.AppendSpace(queryResult.RareDisease, 1);
                sb.AppendSpace(queryResult.YuchengDisease, 1);
                sb.AppendSpace(queryResult.Rfu, 2);
                sb.AppendSpace(queryResult.RestrictionTreatment, 14);

                return new GetCriticalIllnessV1ResultModel() { Buffer = sb.ToString() };
            }

            private async Task<GetCriticalIllnessV1ResultModel> QueryForHc(CancellationToken cancellationToken)
            {
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command() { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var criticalIllnessOnlyHcQuery = _mapper.Map<CriticalIllnessOnlyHcV1Query>(signatureHcResult);
                var queryResult = await _mediator.Send(criticalIllnessOnlyHcQuery, cancellationToken);

                var sb = new System.Text.StringBuilder();

                for (int i = 0; i < 5; i++)
                {
                    var item = queryResult.CriticalIllnesses.ElementAtOrDefault(i);
                    // A blank code of width 5 keeps every date at the same position as in
                    // QueryForHpcHc.
                    sb.AppendSpace(string.Empty, 5);
                    sb.AppendSpace(item?.ValidityStart, 7);
                    sb.AppendSpace(item?.ValidityEnd, 7);
                }

                // Blank marks with the same widths keep RestrictionTreatment at the same offset as
                // on the full path.
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 2);
                sb.AppendSpace(queryResult.RestrictionTreatment, 14);

                // The buffer is still returned. C_5141 and the message (no health professional
                // card inserted, only validity dates readable) mark the result as partial.
                return new GetCriticalIllnessV1ResultModel()
                {
                    ErrorCode = ReturnCodes.C_5141,
                    Message = "未置入醫事人員卡，僅能讀取重大傷病有效起訖日期",
                    Buffer = sb.ToString()
                };
            }
        }

        /// <summary>
        /// Map物件專用
        /// </summary>
        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // Both maps reuse the base maps to the verify-signature models through
                // IncludeBase, so those base maps must be registered as well.
                CreateMap<SignatureHpcHcV1ResultModel, CriticalIllnessV1Query>()
                    .IncludeBase<SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>();

                CreateMap<SignatureHcV1ResultModel, CriticalIllnessOnlyHcV1Query>()
                    .IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// C#特店_取得慢性病連續處方箋領藥註記及重大傷病註記結果Model
    /// </summary>
    public class GetCriticalIllnessV1ResultModel : BufferV1ResultModel
    {
    }
}
