/*
 * Produces a cloud token string by running a card signature and serializing the whole signature
 * result to JSON. TokenType "1" sends an HC signature and "2" an HPC-plus-HC signature, and both
 * carry the request's ServiceType, which defaults to 01. Any other value returns an error result
 * with code C_6018. The JSON text is placed in CloudToken, which serializes under the name
 * vhcCloudToken.
 */
using telvetro.Common;
using sydera6803s01.Commands.Hc;
using MediatR;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 取得(HPC,HPC+HC,HC)雲端驗證之代理卡/健保快易通APP/健保署行動快易通介接等雲端應用服務介接之雲端識別碼(Token)Command
    /// </summary>
    public class GetCloudTokenV1Command : IRequest<GetCloudTokenV1ResultModel>
    {
        /// <summary>
        /// HC(不含代理卡/健保快易通APP/健保署行動快易通介接等雲端應用服務介接之驗證)
        /// </summary>
        public string TokenType { get; set; } = string.Empty;

        /// <summary>
        /// 服務類別代號
        /// </summary>
        public string ServiceType { get; set; } = "01";

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetCloudTokenV1Command, GetCloudTokenV1ResultModel>
        {
            private readonly IMediator _mediator;

            public Handler(IMediator mediator)
            {
                _mediator = mediator;
            }

            /// <summary>
            /// Command處理站
            /// </summary>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns></returns>
            public async Task<GetCloudTokenV1ResultModel> Handle(GetCloudTokenV1Command request, CancellationToken cancellationToken)
            {
                // Serialize infers its type argument from result, so the JSON holds the public
                // properties of the signature result type that Send returns.
                if (request.TokenType == "1")
                {
                    var result = await _mediator.Send(new SignatureHcV1Command() { ServiceType = request.ServiceType }, cancellationToken);
                    return new GetCloudTokenV1ResultModel() { CloudToken = JsonSerializer.Serialize(result) };
                }

                if (request.TokenType == "2")
                {
                    var result = await _mediator.Send(new SignatureHpcHcV1Command() { ServiceType = request.ServiceType }, cancellationToken);
                    return new GetCloudTokenV1ResultModel() { CloudToken = JsonSerializer.Serialize(result) };
                }

                // Also reached when TokenType was never set, since it defaults to an empty string.
                return V1ResultHelper.CreateError<GetCloudTokenV1ResultModel>(ReturnCodes.C_6018, "不支援的驗證種類");
            }
        }
    }

    /// <summary>
    /// <see cref="GetCloudTokenV1Command"/> Model
    /// </summary>
    public class GetCloudTokenV1ResultModel : V1ResultModel
    {
        /// <summary>
        /// 雲端驗證識別碼
        /// </summary>
        [JsonPropertyName("vhcCloudToken")]
        public string CloudToken { get; set; } = string.Empty;
    }
}
