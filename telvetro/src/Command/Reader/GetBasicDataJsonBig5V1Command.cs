/*
 * Fetches the inserted card's basic data as eight JSON fields. Handler first asks the mediator for
 * a card signature with service type "01". AutoMapper turns that signature into a
 * BasicDataV1Query, which is sent through the mediator, and the resulting BasicDataV1ResultModel
 * is mapped onto GetBasicDataJsonBig5V1ResultModel. InnerProfile supplies that last map. The steps
 * must run in this order because the query is built from the signature result.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.BasicData;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 取得基本資料(Json格式)，並將結果內容以BIG5編碼轉換
    /// </summary>
    public class GetBasicDataJsonBig5V1Command : IRequest<GetBasicDataJsonBig5V1ResultModel>
    {
        /// <summary>
        /// The command carries no data, so this one shared instance can be sent any number of
        /// times.
        /// </summary>
        public static readonly GetBasicDataJsonBig5V1Command Instance = new GetBasicDataJsonBig5V1Command();

        public class Handler : IRequestHandler<GetBasicDataJsonBig5V1Command, GetBasicDataJsonBig5V1ResultModel>
        {
            /// <summary>
            /// Service type "01" goes into the signature request; the treatment-fee writer passes
            /// "02" instead.
            /// </summary>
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

            public async Task<GetBasicDataJsonBig5V1ResultModel> Handle(GetBasicDataJsonBig5V1Command request, CancellationToken cancellationToken)
            {
                // The signature must exist before the query can be built, because the query is
                // mapped from it.
                var signatureHc = await this._mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var query = this._mapper.Map<BasicDataV1Query>(signatureHc);
                var result = await this._mediator.Send(query, cancellationToken);

                return this._mapper.Map<GetBasicDataJsonBig5V1ResultModel>(result);
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // Renames the source fields (CardSn to CardNo, IdCardNum to RocId, DateIssue to
                // CardIssueDate, CancelTermination to CardStatusNote) and turns each null into an
                // empty string. For example, a card whose EmergentTel is null still serialises
                // emergentTel as "" rather than null.
                CreateMap<BasicDataV1ResultModel, GetBasicDataJsonBig5V1ResultModel>()
                    .ForMember(desc => desc.CardNo, op => op.MapFrom(src => src.CardSn ?? string.Empty))
                    .ForMember(desc => desc.Name, op => op.MapFrom(src => src.Name ?? string.Empty))
                    .ForMember(desc => desc.RocId, op => op.MapFrom(src => src.IdCardNum ?? string.Empty))
                    .ForMember(desc => desc.BirthDate, op => op.MapFrom(src => src.Birthday ?? string.Empty))
                    .ForMember(desc => desc.Sex, op => op.MapFrom(src => src.Sex ?? string.Empty))
                    .ForMember(desc => desc.CardIssueDate, op => op.MapFrom(src => src.DateIssue ?? string.Empty))
                    .ForMember(desc => desc.CardStatusNote, op => op.MapFrom(src => src.CancelTermination ?? string.Empty))
                    .ForMember(desc => desc.EmergentTel, op => op.MapFrom(src => src.EmergentTel ?? string.Empty))
                    ;
            }
        }
    }
}
