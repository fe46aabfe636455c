/*
 * Reads the previous visit's treatment sequence number into a text buffer. Handle sends an HC
 * signature command with service type 01 and maps its result into a SequenceNumberV1Query through
 * the InnerProfile map. It then sends that query and writes the returned SequenceNumber into the
 * Buffer at width 7. The query is built from the signature output, so the signature call has to
 * come first.
 */
using AutoMapper;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.SequenceNumber;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 取得前次就醫診療序號
    /// </summary>
    public class GetLastSeqNumV1Command : IRequest<GetLastSeqNumV1ResultModel>
    {
        /// <summary>
        /// The command carries no data, so a single shared instance can be sent each time.
        /// </summary>
        public static readonly GetLastSeqNumV1Command Instance = new GetLastSeqNumV1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetLastSeqNumV1Command, GetLastSeqNumV1ResultModel>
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
            public async Task<GetLastSeqNumV1ResultModel> Handle(GetLastSeqNumV1Command request, CancellationToken cancellationToken)
            {
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command
                {
                    ServiceType = C_SERVICE_TYPE
                }, cancellationToken);

                // AutoMapper copies the signature fields into the query, and a missing map would
                // throw here at run time.
                var sequenceNumberQuery = _mapper.Map<SequenceNumberV1Query>(signatureHcResult);

                var queryResult = await _mediator.Send(sequenceNumberQuery, cancellationToken);

                var resultModel = new GetLastSeqNumV1ResultModel();
                var sb = new System.Text.StringBuilder();

                // The sequence number is the only field written, at width 7.
                sb.AppendSpace(queryResult.SequenceNumber, 7);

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
                CreateMap<SignatureHcV1ResultModel, SequenceNumberV1Query>()
                    .IncludeBase<SignatureHcV1ResultModel, sydera6804s01.Models.VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// 《1306 取得前次就醫診療序號》結果Model
    /// </summary>
    public class GetLastSeqNumV1ResultModel : BufferV1ResultModel
    {
        /// <summary>
        /// Handle does not use this shared instance; each call builds a new model.
        /// </summary>
        public static readonly GetLastSeqNumV1ResultModel Instance = new GetLastSeqNumV1ResultModel();
    }
}
