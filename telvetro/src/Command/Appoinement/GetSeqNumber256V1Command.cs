/*
 * Obtains an insurance sequence number and packs it into a fixed-layout text buffer. The handler
 * first sends a signature request with service type "03". It builds a
 * GettingSequenceNumberV1Command from that result and overlays the caller's treatment fields
 * through InnerProfile. It then sends the command and writes the reply fields, in a fixed order
 * and width, into the returned Buffer. A same-day reply sets ErrorCode to 5010 instead of success.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.SequenceNumber;
using MediatR;
using System.Text;
using System.Text.Json.Serialization;

namespace telvetro.Command.Appoinement
{
    public class GetSeqNumber256V1Command : IRequest<GetSeqNumber256V1ResultModel>
    {
        /// <summary>
        /// JSON names give the external field names; values may carry trailing NUL or space
        /// padding, which InnerProfile strips.
        /// </summary>
        [JsonPropertyName("cTreatItem")]
        public string TreatmentItem { get; set; } = string.Empty;

        [JsonPropertyName("cBabyTreat")]
        public string BabyTreatment { get; set; } = string.Empty;

        [JsonPropertyName("cTreatAfterCheck")]
        public string TreatmentAfterCheck { get; set; } = string.Empty;

        public class Handler : IRequestHandler<GetSeqNumber256V1Command, GetSeqNumber256V1ResultModel>
        {
            /// <summary>
            /// The same service type is sent when rolling a sequence number back.
            /// </summary>
            private const string C_SERVICE_TYPE = "03";
            private readonly IMediator _mediator;
            private readonly IMapper _mapper;

            public Handler(IMediator mediator, IMapper mapper)
            {
                _mapper = mapper;
                _mediator = mediator;
            }

            public async Task<GetSeqNumber256V1ResultModel> Handle(GetSeqNumber256V1Command request, CancellationToken cancellationToken)
            {
                SignatureHcV1ResultModel hcResult = await _mediator.Send(new SignatureHcV1Command()
                {
                    ServiceType = C_SERVICE_TYPE
                },
                cancellationToken);

                // The command is created from the signature result first, so the next mapping
                // writes onto this same instance and the signature fields are kept.
                GettingSequenceNumberV1Command command = _mapper.Map<GettingSequenceNumberV1Command>(hcResult);

                // Overlays the request's treatment fields onto the existing command instead of
                // creating a new one.
                _mapper.Map(request, command);

                GettingSequenceNumberV1ResultModel result = await _mediator.Send(command, cancellationToken);

                GetSeqNumber256V1ResultModel model = new GetSeqNumber256V1ResultModel();
                // Order and width arguments set the buffer layout: 13, 4, 10, 256, 12 and 1, which
                // sum to 296 characters if each field fills its width.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendSpace(result.TreatmentDateTime, 13);     // 就醫日期時間
                stringBuilder.AppendSpace(result.SequenceNumber, 4);         // 保險人就醫序號
                stringBuilder.AppendSpace(result.HospitalId, 10);            //服務機構保險醫事機構代號
                stringBuilder.AppendBase64(result.Signature, 256);           // 交易憑證
                stringBuilder.AppendSpace(result.SamId, 12);                 // HC2 SAM
                // The same-day flag is written as the single character "Y" or "N".
                stringBuilder.AppendSpace(result.IsSameDay ? "Y" : "N", 1);
                model.Buffer = stringBuilder.ToString();
                // A same-day reply still returns the filled buffer, but with code 5010 instead of
                // success.
                model.ErrorCode = result.IsSameDay ? 5010 : ReturnCodes.N_SUCCESS;

                return model;
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // Treatment item and after-check lose trailing '\0' and spaces, so "A1 \0" becomes
                // "A1"; baby treatment loses only trailing '\0', so "1 \0" becomes "1 ".
                CreateMap<GetSeqNumber256V1Command, GettingSequenceNumberV1Command>()
                    .ForMember(desc => desc.TreatmentItem, op => op.MapFrom(src => src.TreatmentItem.TrimEnd('\0',' ')))
                    .ForMember(desc => desc.BabyTreatment, op => op.MapFrom(src => src.BabyTreatment.TrimEnd('\0')))
                    .ForMember(desc => desc.AfterCheck, op => op.MapFrom(src => src.TreatmentAfterCheck.TrimEnd('\0', ' ')))
                    ;
            }
        }
    }
}
