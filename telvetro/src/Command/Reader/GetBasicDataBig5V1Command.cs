/*
 * Reads the basic data of the health card in the reader from the data center and returns it as one
 * fixed-width text record, with the name sized for Big5. The handler first gets a health-card
 * signature from the card software with service type "01". It maps that signed result into a
 * data-center basic-data query and sends it. It then writes eight returned fields into the buffer
 * in a fixed order.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.BasicData;
using MediatR;
using System.Text;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 讀取基本資料(BIG5)
    /// </summary>
    public class GetBasicDataBig5V1Command : IRequest<GetBasicDataBig5V1ResultModel>
    {
        /// <summary>
        /// The command has no properties, so this one shared instance can be sent every time.
        /// </summary>
        public static readonly GetBasicDataBig5V1Command Instance = new GetBasicDataBig5V1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetBasicDataBig5V1Command, GetBasicDataBig5V1ResultModel>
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
            public async Task<GetBasicDataBig5V1ResultModel> Handle(GetBasicDataBig5V1Command request, CancellationToken cancellationToken)
            {
                // The basic-data query is built from this signed result, so this call has to
                // finish before the query can be sent.
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command
                {
                    ServiceType = C_SERVICE_TYPE
                }, cancellationToken);

                // The map SignatureHcV1ResultModel -> BasicDataV1Query is the one in
                // GetBasicDataV1Command.InnerProfile.
                var basicDataQuery = _mapper.Map<BasicDataV1Query>(signatureHcResult);

                // The buffer is filled in the layout's order, not in the order of the result
                // model's properties.
                var queryResult = await _mediator.Send(basicDataQuery, cancellationToken);

                var resultModel = new GetBasicDataBig5V1ResultModel();
                var sb = new StringBuilder();

                // Same 12+20+10+7+1+7+1+14 layout as GetBasicDataV1Command.
                sb.AppendSpace(queryResult.CardSn, 12);
                // Name width is counted in code page 950 bytes, so a Chinese character takes two of
                // the 20 positions.
                sb.AppendSpace(queryResult.Name, 20, Encoding.GetEncoding(950));
                // Only the name gets an encoding argument; this field and all later ones are
                // appended without one.
                sb.AppendSpace(queryResult.IdCardNum, 10);
                sb.AppendSpace(queryResult.Birthday, 7);
                sb.AppendSpace(queryResult.Sex, 1);
                sb.AppendSpace(queryResult.DateIssue, 7);
                sb.AppendSpace(queryResult.CancelTermination, 1);
                sb.AppendSpace(queryResult.EmergentTel, 14);

                // The buffer is the only value set on the result.
                resultModel.Buffer = sb.ToString();

                return resultModel;
            }
        }
    }

    /// <summary>
    /// 《取得基本資料檔結果(BIG5)》Model
    /// </summary>
    public class GetBasicDataBig5V1ResultModel : BufferV1ResultModel
    {
    }
}
