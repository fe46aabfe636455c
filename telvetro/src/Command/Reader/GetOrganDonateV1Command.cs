/*
 * Reads the organ donation mark from the HC. Handle sends an HC signature command with service
 * type 01, maps the signature result into an OrganDonateV1Query and sends that query. It returns
 * the OrganDonate value in the result model rather than in a text buffer. The signature result
 * feeds the query, so the two sends must stay in that order.
 */
using AutoMapper;
using telvetro.Common;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.OrganDonate;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 取得器官捐贈註記
    /// </summary>
    public class GetOrganDonateV1Command : IRequest<GetOrganDonateV1ResultModel>
    {
        /// <summary>
        /// The command carries no data, so this shared instance serves every send.
        /// </summary>
        public static readonly GetOrganDonateV1Command Instance = new GetOrganDonateV1Command();

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetOrganDonateV1Command, GetOrganDonateV1ResultModel>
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
            public async Task<GetOrganDonateV1ResultModel> Handle(GetOrganDonateV1Command request, CancellationToken cancellationToken)
            {
                var signatureHcResult = await _mediator.Send(new SignatureHcV1Command
                {
                    ServiceType = C_SERVICE_TYPE
                }, cancellationToken);

                var organDonateQuery = _mapper.Map<OrganDonateV1Query>(signatureHcResult);

                var queryResult = await _mediator.Send(organDonateQuery, cancellationToken);

                // A null mark from the query becomes an empty string, so OrganDonate is never null
                // here.
                return new GetOrganDonateV1ResultModel() { OrganDonate = queryResult.OrganDonate ?? string.Empty };
            }
        }

        /// <summary>
        /// Map物件專用
        /// </summary>
        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                // IncludeBase reuses the map to VerifySignatureHcModel for the signature fields,
                // so that base map must also be registered.
                CreateMap<SignatureHcV1ResultModel, OrganDonateV1Query>()
                    .IncludeBase<SignatureHcV1ResultModel, sydera6804s01.Models.VerifySignatureHcModel>();
            }
        }
    }

    /// <summary>
    /// 《1213 取得器官捐贈註記》結果Model
    /// </summary>
    public class GetOrganDonateV1ResultModel : V1ResultModel
    {
        /// <summary>
        /// 器官捐贈註記
        /// </summary>
        public string OrganDonate { get; set; } = string.Empty;
    }
}
