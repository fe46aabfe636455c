/*
 * Passes the JSON field QRCodeString as Token in a VerificationVirtualHcV1Command, awaits it
 * through the mediator, then returns one shared result preset to ReturnCodes.N_SUCCESS.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class UploadQrCodeV1ResultModel
    : V1ResultModel
{
    /// <summary>
    /// Every completed request returns this same object, so a change made to it would appear in all
    /// later responses.
    /// </summary>
    public static readonly UploadQrCodeV1ResultModel Instance = new()
    {
        ErrorCode = ReturnCodes.N_SUCCESS
    };
}

public class UploadQrCodeV1Command
    : IRequest<UploadQrCodeV1ResultModel>
{
    [JsonPropertyName("QRCodeString")]
    public string QrCodeString { get; set; } = string.Empty;

    public class Handler : IRequestHandler<UploadQrCodeV1Command, UploadQrCodeV1ResultModel>
    {
        private readonly IMediator _mediator;

        public Handler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<UploadQrCodeV1ResultModel>
            Handle(UploadQrCodeV1Command request, CancellationToken cancellationToken)
        {
            // The verification result is discarded, so success is reported whenever this call
            // completes without throwing.
            await _mediator.Send(new VerificationVirtualHcV1Command()
            {
                Token = request.QrCodeString
            }, cancellationToken);

            return UploadQrCodeV1ResultModel.Instance;
        }
    }
}
