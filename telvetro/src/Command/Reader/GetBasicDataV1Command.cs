/*
 * Reads the cardholder's basic data into one fixed-layout text buffer. Handle first sends an HC
 * signature command with service type 01, and AutoMapper turns that signature result into a
 * BasicDataV1Query, which goes through the same mediator. The query is built from the signature
 * output, so the two sends must stay in that order. The query's fields are then written one after
 * another into a StringBuilder, and the text becomes the result Buffer.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.BasicData;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 讀取基本資料
    /// </summary>
    public class GetBasicDataV1Command : IRequest<GetBasicDataV1ResultModel>
    {
        /// <summary>
        /// The command carries no properties, so this one shared instance can be sent every time.
        /// </summary>
        public static readonly GetBasicDataV1Command Instance = new GetBasicDataV1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetBasicDataV1Command, GetBasicDataV1ResultModel>
        {
            /// <summary>
            /// 服務類別代號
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
            /// Command處理站
            /// </summary>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns></returns>
            public async Task<GetBasicDataV1ResultModel> Handle(GetBasicDataV1Command request, CancellationToken cancellationToken)
            {
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command
                {
                    ServiceType = C_SERVICE_TYPE
                }, cancellationToken);

                var basicDataQuery = _mapper.Map<BasicDataV1Query>(signatureHcResult);

                var queryResult = await _mediator.Send(basicDataQuery, cancellationToken);

                var resultModel = new GetBasicDataV1ResultModel();
                var sb = new System.Text.StringBuilder();

                // Field order and the width given to each call set the layout: the widths are 12,
                // 20, 10, 7, 1, 7, 1 and 14, for 72 in total. Each field starts where the earlier
                // widths end; for example, Birthday follows 12+20+10 = 42 positions, so resizing
                // or reordering one field shifts every later one.
                sb.AppendSpace(queryResult.CardSn, 12);
                sb.AppendSpace(queryResult.Name, 20);
                sb.AppendSpace(queryResult.IdCardNum, 10);
                sb.AppendSpace(queryResult.Birthday, 7);
                sb.AppendSpace(queryResult.Sex, 1);
                sb.AppendSpace(queryResult.DateIssue, 7);
                sb.AppendSpace(queryResult.CancelTermination, 1);
                sb.AppendSpace(queryResult.EmergentTel, 14);

                resultModel.Buffer = sb.ToString();

                return resultModel;
            }
        }

        /// <summary>
        /// Map物件專用
        /// </summary>
        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // IncludeBase reuses the member configuration of the map from
                // SignatureHcV1ResultModel to VerifySignatureHcModel, so that base map must be
                // registered as well, or AutoMapper rejects the configuration.
                CreateMap<SignatureHcV1ResultModel, BasicDataV1Query>()
                    .IncludeBase<SignatureHcV1ResultModel, sydera6804s01.Models.VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// 《1209 取得基本資料檔結果》Model
    /// </summary>
    public class GetBasicDataV1ResultModel : BufferV1ResultModel
    {
    }
}
