/*
 * Reads the health card with service type "01", sends the mapped RegisterBasicDataV1Query, and
 * converts the returned card data into a GetRegisterBasicJsonBig5V1ResultModel whose properties
 * carry JSON names. It runs the same signature and query steps as the Big5 buffer command. It
 * returns separate properties instead of one fixed-width text, so values are not padded to a
 * width. InnerProfile holds the map that Handle's last step relies on, renaming source fields such
 * as CardSn to CardNo and IdCardNum to RocId.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.RegisterBasic;
using telvetro.Common;
using MediatR;
using System.Threading.Tasks;
using System.Threading;

namespace telvetro.Command.Reader;

/// <summary>
///GetRegisterBasicJsonBig5V1指令
///說明：
///領號前，先呼叫此指令，讀健保卡，讀取健保資料，讀取成功會回傳JSON字串。
///若健保卡非安全模式可忽略驗證失敗。
/// </summary>
public class GetRegisterBasicJsonBig5V1Command : IRequest<GetRegisterBasicJsonBig5V1ResultModel>
{

    public GetRegisterBasicJsonBig5V1Command()
    {
    }

    public static readonly GetRegisterBasicJsonBig5V1Command Instance = new GetRegisterBasicJsonBig5V1Command();

    /// <summary>
    ///指令處理
    /// </summary>
    public class Handler : IRequestHandler<GetRegisterBasicJsonBig5V1Command, GetRegisterBasicJsonBig5V1ResultModel>
    {
        /// <summary>
        /// Same service type as the fixed-width Big5 command, so both send an identical signature
        /// request.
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
        /// 接收指令處理
        /// </summary>
        /// <param name="request">指令</param>
        /// <param name="cancellationToken">取消權杖</param>
        /// <returns>結果</returns>
        public async Task<GetRegisterBasicJsonBig5V1ResultModel> Handle(GetRegisterBasicJsonBig5V1Command request, CancellationToken cancellationToken)
        {
            //簽章回復
            var hcSignature = await _mediator.Send(new SignatureHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            // The query is built only from the signature result; the incoming request object
            // carries nothing.
            var query = _mapper.Map<RegisterBasicDataV1Query>(hcSignature);

            var returnModel = await _mediator.Send(query, cancellationToken);

            // Works only if InnerProfile is part of the mapper configuration; without that map,
            // AutoMapper throws at this call.
            return _mapper.Map<GetRegisterBasicJsonBig5V1ResultModel>(returnModel);
        }
    }

    /// <summary>
    ///內容屬性
    /// </summary>
    public class InnerProfile : Profile
    {
        public InnerProfile()
        {
            // Every text field falls back to string.Empty when its source is null, so the
            // serialized JSON holds empty strings rather than null for these properties. The
            // treatment counter is instead formatted with two digits, so 3 becomes "03".
            CreateMap<RegisterBasicDataV1ResultModel, GetRegisterBasicJsonBig5V1ResultModel>()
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
                .ForMember(desc => desc.AvailableClinicTimes, op => op.MapFrom(src => string.Format("{0:00}", src.TreatmentCounter)))
                .ForMember(desc => desc.NewBornDate, op => op.MapFrom(src => src.NewbornBirthday ?? string.Empty))
                .ForMember(desc => desc.NewBornNote, op => op.MapFrom(src => src.NewbornBaby ?? string.Empty));

        }
    }

}
