/*
 * Reads the patient's critical-illness and treatment records and packs them into one fixed-layout
 * buffer without bracketed codes. Handle sends the HPC signature command with service type "01",
 * maps the result into a TreatmentNeedHpcV1Query, sets Format to "1", and sends it. It then writes
 * five illness slots, the special marks and six treatment slots. This command declares no profile;
 * the query map comes from GetTreatmentNeedHPCForIcd10V1Command.InnerProfile.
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
    /// 就醫者須要重大傷病註記及積效給付查詢結果 輸入 版本 1.0
    /// </summary>
    public class GetTreatmentNeedHPCV1Command : IRequest<GetTreatmentNeedHPCV1ResultModel>
    {
        public static readonly GetTreatmentNeedHPCV1Command Instance = new GetTreatmentNeedHPCV1Command();

        public class Handler: IRequestHandler<GetTreatmentNeedHPCV1Command, GetTreatmentNeedHPCV1ResultModel>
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

            public async Task<GetTreatmentNeedHPCV1ResultModel> Handle(GetTreatmentNeedHPCV1Command request, CancellationToken cancellationToken)
            {
                var signatureHpcHc = await this._mediator.Send(new SignatureHpcHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var query = this._mapper.Map<TreatmentNeedHpcV1Query>(signatureHpcHc);
                // The ICD-10 variant sets "2" here and uses 7-wide bracketed codes instead of the
                // 5-wide codes below.
                query.Format = "1";
                var result = await this._mediator.Send(query, cancellationToken);

                var buffer = new StringBuilder();

                // There are always five slots of 5+7+7 = 19 characters each. ElementAtOrDefault
                // gives null past the end, so absent illnesses are appended as null at the same
                // widths, which keeps every later field in place.
                for(var i = 0; i < 5; i++)
                {
                    var criticalIllnes = result.CriticalIllnesses.ElementAtOrDefault(i);
                    buffer.AppendSpace(criticalIllnes?.CiCode, 5);
                    buffer.AppendSpace(criticalIllnes?.ValidityStart, 7);
                    buffer.AppendSpace(criticalIllnes?.ValidityEnd, 7);
                }

                buffer.AppendSpace(result.Special.DentistMark, 1);
                buffer.AppendSpace(result.Special.RareDisease, 1);
                buffer.AppendSpace(result.Special.YuchengDisease, 1);
                buffer.AppendSpace(result.Special.Rfu, 2);
                buffer.AppendSpace(result.Special.RestrictionTreatment, 10);
                // The 4-character filler brings the special block to 19; the ICD-10 variant pads 8
                // here.
                buffer.AppendSpace(string.Empty, 4);

                // There are six slots of 13 + 6×5 = 43 characters each. The width arguments across
                // the whole buffer add to 95 + 19 + 258 = 372.
                for (var i = 0; i < 6; i++)
                {
                    var treatment = result.Treatments.ElementAtOrDefault(i);
                    
                    buffer.AppendSpace(treatment?.TreatDateTime, 13)
                        .AppendSpace(treatment?.MainCode, 5)
                        .AppendSpace(treatment?.SubCode1, 5)
                        .AppendSpace(treatment?.SubCode2, 5)
                        .AppendSpace(treatment?.SubCode3, 5)
                        .AppendSpace(treatment?.SubCode4, 5)
                        .AppendSpace(treatment?.SubCode5, 5);
                }

                return new GetTreatmentNeedHPCV1ResultModel { Buffer = buffer.ToString() };
            }
        }
    }

    public class GetTreatmentNeedHPCV1ResultModel : BufferV1ResultModel
    {
    }
}
