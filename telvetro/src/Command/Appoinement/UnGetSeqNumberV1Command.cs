/*
 * Rolls back a sequence number for a given treatment date-time. The handler sends a signature
 * request with service type "03" and maps its result into a RollbackSequenceNumberV1Command. It
 * then copies the caller's date-time onto that command, sends it, and returns a shared result
 * object whatever the rollback reply holds.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.SequenceNumber;
using MediatR;
using System.Text.Json.Serialization;

namespace telvetro.Command.Appoinement
{
    public class UnGetSeqNumberV1ResultModel : Common.V1ResultModel
    {
        /// <summary>
        /// The single shared instance is returned from every call, so its fields should not be
        /// changed.
        /// </summary>
        public static readonly UnGetSeqNumberV1ResultModel Instance = new UnGetSeqNumberV1ResultModel();
    }

    public class UnGetSeqNumberV1Command : IRequest<UnGetSeqNumberV1ResultModel>
    {
        // InArguments
        [JsonPropertyName("pUnTreatDate")]
        public string TreatmentDateTime { get; set; } = string.Empty; // 就診日期時間


        public class Handler : IRequestHandler<UnGetSeqNumberV1Command, UnGetSeqNumberV1ResultModel>
        {
            /// <summary>
            /// Matches the service type used when the sequence number is obtained.
            /// </summary>
            private const string C_SERVICE_TYPE = "03";
            private readonly IMediator _mediator;
            private readonly IMapper _mapper;

            public Handler(IMediator mediator, IMapper mapper)
            {
                _mapper = mapper;
                _mediator = mediator;
            }

            public async Task<UnGetSeqNumberV1ResultModel> Handle(UnGetSeqNumberV1Command request, CancellationToken cancellationToken)
            {
                SignatureHcV1ResultModel hcResult = await _mediator.Send(new SignatureHcV1Command()
                {
                    ServiceType = C_SERVICE_TYPE
                }, cancellationToken);

                // The signature result is mapped first and the request second, so the caller's
                // date-time is written last onto the same command.
                RollbackSequenceNumberV1Command command = _mapper.Map<RollbackSequenceNumberV1Command>(hcResult);

                _mapper.Map(request, command);

                await _mediator.Send(command, cancellationToken);

                // The rollback reply is not inspected; only an exception from the send reaches the
                // caller.
                return UnGetSeqNumberV1ResultModel.Instance;
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // Copies the signature result into the command by matching property names.
                CreateMap<SignatureHcV1ResultModel, RollbackSequenceNumberV1Command>();

                CreateMap<UnGetSeqNumberV1Command, RollbackSequenceNumberV1Command>()
                    .ForMember(desc => desc.TreatmentDateTime, op => op.MapFrom(src => src.TreatmentDateTime))
                    ;
            }
        }
    }
}
