/*
 * Reads the patient's basic card data and returns it as named string properties for JSON output.
 * Handle first sends a signature command with service type "01" and maps its result into a
 * RegisterBasicDataV1Query. It then sends that query and maps the query result to the output model
 * using InnerProfile. The signature-to-query map it depends on is registered in
 * GetRegisterBasicV1Command.InnerProfile, not in this file.
 */
using AutoMapper;

using sydera6803s01.Commands.Hc;

using sydera6804s01.Commands.RegisterBasic;
using sydera6804s01.Models;

using MediatR;

using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 取得就醫者基本資料(Json格式) 輸入 版本 1.0
    /// </summary>
    public class GetRegisterBasicJsonV1Command: IRequest<GetRegisterBasicJsonV1ResultModel>
    {
        /// <summary>
        /// The command declares no properties, so this one shared instance can be sent for every
        /// request.
        /// </summary>
        public static readonly GetRegisterBasicJsonV1Command Instance = new GetRegisterBasicJsonV1Command();

        public class Handler: IRequestHandler<GetRegisterBasicJsonV1Command, GetRegisterBasicJsonV1ResultModel>
        {
            /// <summary>
            /// Service type given to the signature command; all four reader handlers here send the
            /// same "01".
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

            public async Task<GetRegisterBasicJsonV1ResultModel> Handle(GetRegisterBasicJsonV1Command request, CancellationToken cancellationToken)
            {
                // The signature step has to finish first, because its result is the mapping source
                // for every field of the query sent next.
                var signatureHc = await this._mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var query = this._mapper.Map<RegisterBasicDataV1Query>(signatureHc);
                var result = await this._mediator.Send(query, cancellationToken);

                return this._mapper.Map<GetRegisterBasicJsonV1ResultModel>(result);
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // Each text member falls back to an empty string when its source is null, so none
                // of these members is left null. AvailableClinicTimes is formatted with at least
                // two digits: 5 becomes "05", and 12 stays "12".
                CreateMap<RegisterBasicDataV1ResultModel, GetRegisterBasicJsonV1ResultModel>()
                    .ForMember(desc => desc.CardNo, op => op.MapFrom(src => src.CardSn ?? string.Empty))
                    .ForMember(desc => desc.Name, op => op.MapFrom(src => src.Name ?? string.Empty))
                    .ForMember(desc => desc.RocId, op => op.MapFrom(src => src.IdCardNum ?? string.Empty))
                    .ForMember(desc => desc.BirthDate, op => op.MapFrom(src => src.Birthday ?? string.Empty))
                    .ForMember(desc => desc.Sex, op => op.MapFrom(src => src.Sex ?? string.Empty))
                    .ForMember(desc => desc.CardIssueDate, op => op.MapFrom(src => src.DateIssue ?? string.Empty))
                    .ForMember(desc => desc.CardStatusNote, op => op.MapFrom(src => src.CancelTermination ?? string.Empty))
                    .ForMember(desc => desc.HicCode, op => op.MapFrom(src => src.InsurerCode ?? string.Empty))
                    .ForMember(desc => desc.HicTypeNote, op => op.MapFrom(src => src.InsurerId ?? string.Empty))
                    .ForMember(desc => desc.CardExpireDate, op => op.MapFrom(src => src.CardValidity ?? string.Empty))
                    .ForMember(desc => desc.AvailableClinicTimes, op => op.MapFrom(src => $"{src.TreatmentCounter:00}"))
                    .ForMember(desc => desc.NewBornDate, op => op.MapFrom(src => src.NewbornBirthday ?? string.Empty))
                    .ForMember(desc => desc.NewBornNote, op => op.MapFrom(src => src.NewbornBaby ?? string.Empty))
                    ;
            }
        }
    }
}
