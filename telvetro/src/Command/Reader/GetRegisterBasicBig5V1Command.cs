/*
 * Reads the health card with service type "01", turns the signature result into a
 * RegisterBasicDataV1Query, sends it, and packs the returned card data into one fixed-width text
 * in the result's Buffer. The order of the AppendSpace calls sets the field layout, so anything
 * that slices the buffer depends on both that order and the widths. The widths add up to 78.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.RegisterBasic;
using telvetro.Common;
using telvetro.Extensions;
using MediatR;
using System.Threading.Tasks;
using System.Threading;
using System.Text;

namespace telvetro.Command.Reader;

/// <summary>
///GetRegisterBasicBig5V1結果模型
/// </summary>
public class GetRegisterBasicBig5V1ResultModel : BufferV1ResultModel
{
    /// <summary>
    ///初始化 <see cref="GetRegisterBasicBig5V1ResultModel"/> 類別
    /// </summary>
    public GetRegisterBasicBig5V1ResultModel()
    {
    }
    public static readonly GetRegisterBasicBig5V1ResultModel Instance = new GetRegisterBasicBig5V1ResultModel();
}

/// <summary>
///GetRegisterBasicBig5V1指令
///說明：
///領號前，先呼叫此指令，讀健保卡，讀取健保資料，讀取成功會回傳Big5字串佈告欄格式。
///若健保卡非安全模式可忽略驗證失敗。
/// </summary>
public class GetRegisterBasicBig5V1Command : IRequest<GetRegisterBasicBig5V1ResultModel>
{

    public GetRegisterBasicBig5V1Command()
    {
    }

    public static readonly GetRegisterBasicBig5V1Command Instance = new GetRegisterBasicBig5V1Command();

    /// <summary>
    ///指令處理
    /// </summary>
    public class Handler : IRequestHandler<GetRegisterBasicBig5V1Command, GetRegisterBasicBig5V1ResultModel>
    {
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
        public async Task<GetRegisterBasicBig5V1ResultModel> Handle(GetRegisterBasicBig5V1Command request, CancellationToken cancellationToken)
        {
            //簽章回復
            var hcSignature = await _mediator.Send(new SignatureHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            var query = _mapper.Map<RegisterBasicDataV1Query>(hcSignature);

            var returnModel = await _mediator.Send(query, cancellationToken);

            // Builds a fresh model on each call rather than using the shared Instance, because
            // Buffer holds this card's data.
            var resultModel = new GetRegisterBasicBig5V1ResultModel();

            var sb = new StringBuilder();

            // Each field gets the width given in the second argument; changing one width shifts
            // every later field in the buffer.
            sb.AppendSpace(returnModel.CardSn, 12);
            // Only the name is given code page 950 (Big5), where a Chinese character takes two
            // bytes and an ASCII one takes one. On .NET Core that code page is available only
            // after the code-pages encoding provider is registered.
            sb.AppendSpace(returnModel.Name, 20, Encoding.GetEncoding(950));
            sb.AppendSpace(returnModel.IdCardNum, 10);
            sb.AppendSpace(returnModel.Birthday, 7);
            sb.AppendSpace(returnModel.Sex, 1);
            sb.AppendSpace(returnModel.DateIssue, 7);
            sb.AppendSpace(returnModel.CancelTermination, 1);
            sb.AppendSpace(returnModel.InsurerCode, 2);
            sb.AppendSpace(returnModel.InsurerId, 1);
            sb.AppendSpace(returnModel.CardValidity, 7);
            // The count is formatted with two digits, so 5 becomes "05" and fills the two-position
            // field.
            sb.AppendSpace($"{returnModel.TreatmentCounter:00}", 2);
            sb.AppendSpace(returnModel.NewbornBirthday, 7);
            sb.AppendSpace(returnModel.NewbornBaby, 1);

            resultModel.Buffer = sb.ToString();

            return resultModel;
        }
    }

}
