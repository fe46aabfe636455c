/*
 * Produces a QR-code cloud token by sending ExportVirtualHcV1Command through the mediator and
 * copying its TransferToken into the result, which is serialized as vhcQRCodeCloudToken.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class GetQrCodeCloudTokenV1ResultModel
    : V1ResultModel
{
    [JsonPropertyName("vhcQRCodeCloudToken")]
    public string QrCodeCloudToken { get; set; } = string.Empty;
}

public class GetQrCodeCloudTokenV1Command
    : IRequest<GetQrCodeCloudTokenV1ResultModel>
{
    /// <summary>
    /// The handler reads nothing from the request, so the shared instance serves every call.
    /// </summary>
    public static readonly GetQrCodeCloudTokenV1Command Instance = new();

    public string ServiceType { get; set; } = "01";

    public class Handler : IRequestHandler<GetQrCodeCloudTokenV1Command, GetQrCodeCloudTokenV1ResultModel>
    {
        private readonly IMediator _mediator;

        public Handler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<GetQrCodeCloudTokenV1ResultModel>
            Handle(GetQrCodeCloudTokenV1Command request, CancellationToken cancellationToken)
        {
            var exportResult = await _mediator.Send(ExportVirtualHcV1Command.Instance, cancellationToken);

            // A new result is built per call because it carries call-specific data; only
            // TransferToken is taken from the export result.
            return new GetQrCodeCloudTokenV1ResultModel()
            {
                QrCodeCloudToken = exportResult.TransferToken
            };
        }
    }
}
