/*
 * Builds the ICD-10 variant of the critical illness and chronic prescription mark buffer, choosing
 * between a full read and a reduced one. Handle reads the reader status first. A PIN-verified HPC
 * leads to QueryForHpcHc, which signs with HPC and HC, maps the result into a
 * CriticalIllnessV1Query with Format 2 and writes codes, dates and marks. Otherwise QueryForHc
 * signs with the HC alone and writes the same bracketed layout with codes and marks blank,
 * returning C_5141 beside the buffer.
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
    /// C#特店_取得2017版ICD-10慢性病連續處方箋領藥註記及重大傷病註記WORK
    /// </summary>
    public class GetCriticalIllnessForIcd10V1Command : IRequest<GetCriticalIllnessForIcd10V1ResultModel>
    {
        /// <summary>
        /// The command has no data, so one shared instance serves every send.
        /// </summary>
        public static readonly GetCriticalIllnessForIcd10V1Command Instance = new GetCriticalIllnessForIcd10V1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetCriticalIllnessForIcd10V1Command, GetCriticalIllnessForIcd10V1ResultModel>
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
            public async Task<GetCriticalIllnessForIcd10V1ResultModel> Handle(
                GetCriticalIllnessForIcd10V1Command request,
                CancellationToken cancellationToken)
            {
                // The HPC status decides the path. Only a PIN-verified HPC allows the full
                // query; every other state falls back to the HC-only dates.
                var nowStatus = await _mediator.Send(GettingStatusV1Query.Instance, cancellationToken);

                if (nowStatus.Status.Hpc.Status == sydera6803s01.Common.NhiHpcStatus.PinVerified)
                {
                    return await this.QueryForHpcHc(cancellationToken);
                }

                return await this.QueryForHc(cancellationToken);
            }

            private async Task<GetCriticalIllnessForIcd10V1ResultModel> QueryForHpcHc(CancellationToken cancellationToken)
            {
                var signatureHpcHcResult = await _mediator.Send(new SignatureHpcHcV1Command() { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var criticalIllnessQuery = _mapper.Map<CriticalIllnessV1Query>(signatureHpcHcResult);
                // This is assigned after mapping, so it wins over anything the map put into
                // Format.
                criticalIllnessQuery.Format = "2";

                var queryResult = await _mediator.Send(criticalIllnessQuery, cancellationToken);

                var sb = new System.Text.StringBuilder();

                // Five slots are always written. ElementAtOrDefault returns null past the end of
                // the list, so with two illnesses slots three to five pass null for the code and
                // both dates, and any entries after the fifth are ignored.
                for (int i = 0; i < 5; i++)
                {
                    var item = queryResult.CriticalIllnesses.ElementAtOrDefault(i);

                    // Each slot is '[', a code of width 7, ']', a start date of width 7 and an end
                    // date of width 7. That makes 23 characters when every field fills its width,
                    // so five slots span 115.
                    sb.Append('[');
                    sb.AppendSpace(item?.CiCode, 7);
                    sb.Append(']');
                    sb.AppendSpace(item?.ValidityStart, 7);
                    sb.AppendSpace(item?.ValidityEnd, 7);
                }

                // The bracketed mark group holds widths 1+1+1+2 plus a blank of width 2, which is
                // 9 characters with the brackets. RestrictionTreatment follows at width 14, giving
                // 115+9+14 = 138 in all.
                sb.Append('[');
                sb.AppendSpace(queryResult.DentistMark, 1);
                sb.AppendSpace(queryResult.RareDisease, 1);
                sb.AppendSpace(queryResult.YuchengDisease, 1);
                sb.AppendSpace(queryResult.Rfu, 2);
                sb.AppendSpace(string.Empty, 2);
                sb.Append(']');
                sb.AppendSpace(queryResult.RestrictionTreatment, 14);

                return new GetCriticalIllnessForIcd10V1ResultModel() { Buffer = sb.ToString() };
            }

            private async Task<GetCriticalIllnessForIcd10V1ResultModel> QueryForHc(CancellationToken cancellationToken)
            {
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command() { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var criticalIllnessOnlyHcQuery = _mapper.Map<CriticalIllnessOnlyHcV1Query>(signatureHcResult);
                var queryResult = await _mediator.Send(criticalIllnessOnlyHcQuery, cancellationToken);

                var sb = new System.Text.StringBuilder();

                for (int i = 0; i < 5; i++)
                {
                    var item = queryResult.CriticalIllnesses.ElementAtOrDefault(i);

                    sb.Append('[');
                    // Codes are left blank here, but the brackets and widths match QueryForHpcHc,
                    // so the dates sit at the same positions on both paths.
                    sb.AppendSpace(string.Empty, 7);
                    sb.Append(']');
                    sb.AppendSpace(item?.ValidityStart, 7);
                    sb.AppendSpace(item?.ValidityEnd, 7);
                }

                // Marks are blanked with the same widths as on the full path, and only
                // RestrictionTreatment is filled from the HC-only query.
                sb.Append('[');
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 1);
                sb.AppendSpace(string.Empty, 2);
                sb.AppendSpace(string.Empty, 2);
                sb.Append(']');
                sb.AppendSpace(queryResult.RestrictionTreatment, 14);

                // This is not a plain failure, because the buffer is filled. The code C_5141 and
                // its message (no health professional card inserted, only validity dates can be
                // read) tell the caller that codes and marks are blank.
                return new GetCriticalIllnessForIcd10V1ResultModel()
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
                // IncludeBase pulls in the base map to VerifySignatureHpcHcModel, so that map must
                // exist in the configuration too.
                CreateMap<SignatureHpcHcV1ResultModel, CriticalIllnessV1Query>()
                    .IncludeBase<SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>();

                // HC-only map, used when no PIN-verified HPC is in the reader.
                CreateMap<SignatureHcV1ResultModel, CriticalIllnessOnlyHcV1Query>()
                    .IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// C#特店_取得2017版ICD-10慢性病連續處方箋領藥註記及重大傷病註記結果Model
    /// </summary>
    public class GetCriticalIllnessForIcd10V1ResultModel : BufferV1ResultModel
    {
    }
}
