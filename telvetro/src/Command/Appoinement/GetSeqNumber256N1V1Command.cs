/*
 * Gets a sequence number. The handler first has the health card sign with service type "03" and
 * maps that signature result into a GettingSequenceNumberV1Command. It then overlays the request's
 * treatment fields onto the same command and sends it. The reply is flattened into one fixed-order
 * text Buffer, and IsSameDay decides ErrorCode.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.SequenceNumber;
using MediatR;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Appoinement
{
    public class GetSeqNumber256N1V1ResultModel : BufferV1ResultModel
    {
    }

    public class GetSeqNumber256N1V1Command : IRequest<GetSeqNumber256N1V1ResultModel>
    {
        [JsonPropertyName("cTreatItem")]
        public string TreatmentItem { get; set; } = string.Empty;

        [JsonPropertyName("cBabyTreat")]
        public string BabyTreatment { get; set; } = string.Empty;

        [JsonPropertyName("cTreatAfterCheck")]
        public string TreatmentAfterCheck { get; set; } = string.Empty;

        public class Handler : IRequestHandler<GetSeqNumber256N1V1Command, GetSeqNumber256N1V1ResultModel>
        {
            private const string C_SERVICE_TYPE = "03";

            private readonly IMediator _mediator;
            private readonly IMapper _mapper;

            public Handler(IMediator mediator, IMapper mapper)
            {
                _mapper = mapper;
                _mediator = mediator;
            }

            public async Task<GetSeqNumber256N1V1ResultModel> Handle(GetSeqNumber256N1V1Command request, CancellationToken cancellationToken)
            {
                var signHcResultModel = await _mediator.Send(new SignatureHcV1Command() { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                // The mapping runs in two steps into one object. Same-named members of the
                // signature result fill the command first, and the request is mapped second, so
                // its values win over any member both sources set.
                var command = _mapper.Map<GettingSequenceNumberV1Command>(signHcResultModel);
                _mapper.Map(request, command);
                var resultModel = await _mediator.Send(command, cancellationToken);
                var result = new GetSeqNumber256N1V1ResultModel();
                var stringBuilder = new StringBuilder();

                // The order of these appends fixes the layout of Buffer. The width arguments are
                // 13, 4, 10, 256, 12, 1 and 20, which add up to 316.
                stringBuilder.AppendSpace(resultModel.TreatmentDateTime, 13);
                stringBuilder.AppendSpace(resultModel.SequenceNumber, 4);
                stringBuilder.AppendSpace(resultModel.HospitalId, 10);
                stringBuilder.AppendBase64(resultModel.Signature, 256);
                stringBuilder.AppendSpace(resultModel.SamId, 12);
                // IsSameDay is written as a single Y or N character.
                stringBuilder.AppendSpace(resultModel.IsSameDay ? "Y" : "N", 1);
                stringBuilder.AppendSpace(resultModel.TreatmentNumber, 20);
                result.Buffer = stringBuilder.ToString();
                // A same-day result still carries the filled Buffer but sets ErrorCode to 5010
                // instead of N_SUCCESS.
                result.ErrorCode = resultModel.IsSameDay ? 5010 : ReturnCodes.N_SUCCESS;

                return result;
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                CreateMap<SignatureHcV1ResultModel, GettingSequenceNumberV1Command>();
                // BabyTreatment loses only trailing NULs, while TreatmentItem and AfterCheck also
                // lose trailing spaces. For example, "1 \0" becomes "1 " for BabyTreatment, but
                // "01 \0" becomes "01" for TreatmentItem.
                CreateMap<GetSeqNumber256N1V1Command, GettingSequenceNumberV1Command>()
                    .ForMember(desc => desc.TreatmentItem, op => op.MapFrom(src => src.TreatmentItem.TrimEnd('\0', ' ')))
                    .ForMember(desc => desc.BabyTreatment, op => op.MapFrom(src => src.BabyTreatment.TrimEnd('\0')))
                    .ForMember(desc => desc.AfterCheck, op => op.MapFrom(src => src.TreatmentAfterCheck.TrimEnd('\0', ' ')));
            }
        }
    }
}
