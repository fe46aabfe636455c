/*
 * Builds one fixed-layout text buffer of critical illness validity periods followed by treatment
 * records. It sends SignatureHcV1Command with service type "01", maps the signature into a
 * TreatmentNoNeedHpcV1Query through InnerProfile and sends that query. It then writes exactly six
 * illness slots and six treatment slots with AppendSpace, giving each value a column width.
 */
using System.Text;
using AutoMapper;
using MediatR;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Treatment;
using sydera6804s01.Models;
using telvetro.Extensions;

namespace telvetro.Command.Reader;

public class GetTreatmentNoNeedHPCV1Command
    : IRequest<GetTreatmentNoNeedHPCV1ResultModel>
{
    public static readonly GetTreatmentNoNeedHPCV1Command Instance = new();

    public class Handler : IRequestHandler<GetTreatmentNoNeedHPCV1Command, GetTreatmentNoNeedHPCV1ResultModel>
    {
        private const string C_SERVICE_TYPE = "01";

        private readonly IMediator _mediator;
        private readonly IMapper _mapper;

        public Handler(IMediator mediator, IMapper mapper)
        {
            _mapper = mapper;
            _mediator = mediator;
        }

        public async Task<GetTreatmentNoNeedHPCV1ResultModel>
            Handle(GetTreatmentNoNeedHPCV1Command request, CancellationToken cancellationToken)
        {
            var signature = await _mediator.Send(new SignatureHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            // The map copies the signature fields into the query through the base map named in
            // InnerProfile.
            var treatmentNoNeedHpcQuery = _mapper.Map<TreatmentNoNeedHpcV1Query>(signature);

            var result = await _mediator.Send(treatmentNoNeedHpcQuery, cancellationToken);

            var builder = new StringBuilder();

            // When the result has fewer than six illnesses, ElementAtOrDefault returns null and
            // item?. passes null for both columns of that slot, so all six slots are still
            // written.
            for (var i = 0; i < 6; i++)
            {
                var item = result.CriticalIllnesses.ElementAtOrDefault(i);
                builder
                    .AppendSpace(item?.ValidityStart, 7)
                    .AppendSpace(item?.ValidityEnd, 7);
            }

            for (var i = 0; i < 6; i++)
            {
                var item = result.Treatments.ElementAtOrDefault(i);
                // Fee values go through string interpolation, so for a missing slot they become an
                // empty string rather than null.
                builder
                    .AppendSpace(item?.TreatmentItem, 2)
                    .AppendSpace(item?.BabyTreatment, 1)
                    .AppendSpace(item?.TreatDateTime, 13)
                    .AppendSpace(item?.AfterCheck, 1)
                    .AppendSpace(item?.HospitalVisit, 4)
                    .AppendSpace(item?.HospitalId, 10)
                    .AppendSpace($"{item?.OutpatientFee}", 8)
                    .AppendSpace($"{item?.CostFee}", 8)
                    .AppendSpace($"{item?.InpatientFee}", 8)
                    .AppendSpace($"{item?.Inpatient30Fee}", 7)
                    .AppendSpace($"{item?.Inpatient180Fee}", 7);
            }
            
            return new GetTreatmentNoNeedHPCV1ResultModel()
            {
                Buffer = builder.ToString()
            };
        }
    }

    public class InnerProfile : Profile
    {
        public InnerProfile()
        {
            // IncludeBase reuses the member configuration of the base map to
            // VerifySignatureHcModel, so that base map must also be configured.
            CreateMap<SignatureHcV1ResultModel, TreatmentNoNeedHpcV1Query>()
                .IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
        }
    }
}
