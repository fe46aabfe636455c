/*
 * Reads the patient's critical-illness and treatment records in the ICD-10 layout and packs them
 * into one fixed-layout buffer. Handle sends the HPC signature command with service type "01",
 * maps its result into a TreatmentNeedHpcV1Query, sets Format to "2", and sends the query. The
 * result is written as exactly five illness slots, then a block of special marks, then exactly six
 * treatment slots, with every code wrapped in brackets. The signature-to-query map in InnerProfile
 * also serves GetTreatmentNeedHPCV1Command, which declares none of its own.
 */
using AutoMapper;

using sydera6803s01.Commands.Hc;

using sydera6804s01.Commands.Treatment;
using sydera6804s01.Models;

using telvetro.Common;
using telvetro.Extensions;

using MediatR;

using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 就醫者須要重大傷病註記及積效給付查詢結果(ICD10) 輸入 版本 1.0
    /// </summary>
    public class GetTreatmentNeedHPCForIcd10V1Command: IRequest<GetTreatmentNeedHPCForIcd10V1ResultModel>
    {
        public static readonly GetTreatmentNeedHPCForIcd10V1Command Instance = new GetTreatmentNeedHPCForIcd10V1Command();

        public class Handler: IRequestHandler<GetTreatmentNeedHPCForIcd10V1Command, GetTreatmentNeedHPCForIcd10V1ResultModel>
        {
            private const string C_SERVICE_TYPE = "01";
            private readonly IMediator _mediator;
            private readonly IMapper _mapper;

            public Handler(
                IMediator mediator,
                IMapper mapper)
            {
                this._mapper = mapper;
                this._mediator = mediator;
            }

            public async Task<GetTreatmentNeedHPCForIcd10V1ResultModel> Handle(GetTreatmentNeedHPCForIcd10V1Command request, CancellationToken cancellationToken)
            {
                var signatureHpcHc = await this._mediator.Send(new SignatureHpcHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var query = this._mapper.Map<TreatmentNeedHpcV1Query>(signatureHpcHc);
                // This handler sets "2", while GetTreatmentNeedHPCV1Command sends the same query
                // with "1" and writes narrower, unbracketed code fields.
                query.Format = "2";
                var result = await this._mediator.Send(query, cancellationToken);

                var buffer = new StringBuilder();

                // There are always five slots, because ElementAtOrDefault yields null past the end
                // of the list and the null-conditional reads then pass null. With two illnesses,
                // the last three slots are still appended at the same widths. Each slot is
                // 1+7+1+7+7 = 23 characters, or 115 for all five.
                for(var i = 0; i < 5; i++)
                {
                    var criticalIllnes = result.CriticalIllnesses.ElementAtOrDefault(i);
                    
                    buffer.Append('[');
                    buffer.AppendSpace(criticalIllnes?.CiCode, 7);
                    buffer.Append(']');

                    buffer.AppendSpace(criticalIllnes?.ValidityStart, 7);
                    buffer.AppendSpace(criticalIllnes?.ValidityEnd, 7);
                }

                // The special marks take 1+1+1+2+10 characters, and the 8-character filler brings
                // this block to 23.
                buffer.AppendSpace(result.Special.DentistMark, 1);
                buffer.AppendSpace(result.Special.RareDisease, 1);
                buffer.AppendSpace(result.Special.YuchengDisease, 1);
                buffer.AppendSpace(result.Special.Rfu, 2);
                buffer.AppendSpace(result.Special.RestrictionTreatment, 10);
                buffer.AppendSpace(string.Empty, 8);

                // There are six treatment slots, each a 13-wide date-time followed by six
                // bracketed 7-wide codes, giving 67 per slot. Missing treatments are padded the
                // same way as missing illnesses. The whole buffer's widths and brackets add to 115
                // + 23 + 402 = 540.
                for (var i = 0; i < 6; i++)
                {
                    var treatment = result.Treatments.ElementAtOrDefault(i);
                    
                    buffer.AppendSpace(treatment?.TreatDateTime, 13)
                        .Append('[')
                        .AppendSpace(treatment?.MainCode, 7)
                        .Append(']')
                        .Append('[')
                        .AppendSpace(treatment?.SubCode1, 7)
                        .Append(']')
                        .Append('[')
                        .AppendSpace(treatment?.SubCode2, 7)
                        .Append(']')
                        .Append('[')
                        .AppendSpace(treatment?.SubCode3, 7)
                        .Append(']')
                        .Append('[')
                        .AppendSpace(treatment?.SubCode4, 7)
                        .Append(']')
                        .Append('[')
                        .AppendSpace(treatment?.SubCode5, 7)
                        .Append(']');
                }

                return new GetTreatmentNeedHPCForIcd10V1ResultModel { Buffer = buffer.ToString() };
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // IncludeBase pulls in the member settings of the map from
                // SignatureHpcHcV1ResultModel to VerifySignatureHpcHcModel, so that map must also
                // be registered.
                CreateMap<sydera6803s01.Commands.Hc.SignatureHpcHcV1ResultModel, TreatmentNeedHpcV1Query>().IncludeBase<sydera6803s01.Commands.Hc.SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>();
            }
        }

    }

    /// <summary>
    /// Only a distinct response type; it adds nothing to BufferV1ResultModel.
    /// </summary>
    public class GetTreatmentNeedHPCForIcd10V1ResultModel:BufferV1ResultModel
    {
    }
}
