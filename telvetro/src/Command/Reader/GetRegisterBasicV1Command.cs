/*
 * Reads the patient's basic card data and packs it into one fixed-layout text buffer. Handle sends
 * the signature command with service type "01" and maps its result into a RegisterBasicDataV1Query
 * using the map declared in InnerProfile. It then sends the query and appends each result field
 * with AppendSpace at a set width. GetRegisterBasicJsonV1Command relies on this same InnerProfile
 * map.
 */
using AutoMapper;

using sydera6803s01.Commands.Hc;

using sydera6804s01.Commands.RegisterBasic;

using telvetro.Common;
using telvetro.Extensions;

using MediatR;

using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 就醫者基本資料 輸入 版本 1.0
    /// </summary>
    public class GetRegisterBasicV1Command: IRequest<GetRegisterBasicV1ResultModel>
    {
        public static readonly GetRegisterBasicV1Command Instance = new GetRegisterBasicV1Command();

        public class Handler: IRequestHandler<GetRegisterBasicV1Command, GetRegisterBasicV1ResultModel>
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

            public async Task<GetRegisterBasicV1ResultModel> Handle(GetRegisterBasicV1Command request, CancellationToken cancellationToken)
            {
                var signatureHc = await this._mediator.Send(new SignatureHcV1Command { ServiceType = C_SERVICE_TYPE }, cancellationToken);
                var query = this._mapper.Map<RegisterBasicDataV1Query>(signatureHc);
                var result = await this._mediator.Send(query, cancellationToken);

                var model = new GetRegisterBasicV1ResultModel();
                var stringBuilder = new StringBuilder();

                // Fields go in a fixed order with fixed widths, and the width arguments total 78.
                // Each field's position therefore depends on every width before it, so reordering
                // a call or changing a width moves all later fields.
                stringBuilder.AppendSpace(result.CardSn, 12);
                stringBuilder.AppendSpace(result.Name, 20);
                stringBuilder.AppendSpace(result.IdCardNum, 10);
                stringBuilder.AppendSpace(result.Birthday, 7);
                stringBuilder.AppendSpace(result.Sex, 1);
                stringBuilder.AppendSpace(result.DateIssue, 7);
                stringBuilder.AppendSpace(result.CancelTermination, 1);
                stringBuilder.AppendSpace(result.InsurerCode, 2);
                stringBuilder.AppendSpace(result.InsurerId, 1);
                stringBuilder.AppendSpace(result.CardValidity, 7);
                // The counter is formatted with at least two digits to fill its two-character
                // field: 3 becomes "03".
                stringBuilder.AppendSpace($"{result.TreatmentCounter:00}",2);
                stringBuilder.AppendSpace(result.NewbornBirthday, 7);
                stringBuilder.AppendSpace(result.NewbornBaby, 1);

                model.Buffer = stringBuilder.ToString();

                return model;
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // IncludeBase reuses the member settings of the map from SignatureHcV1ResultModel
                // to VerifySignatureHcModel, so that base map must also be registered with
                // AutoMapper.
                CreateMap<SignatureHcV1ResultModel, RegisterBasicDataV1Query>().IncludeBase<SignatureHcV1ResultModel, sydera6804s01.Models.VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// Adds nothing to BufferV1ResultModel; it gives this request a response type of its own.
    /// </summary>
    public class GetRegisterBasicV1ResultModel: BufferV1ResultModel
    {
    }
}
