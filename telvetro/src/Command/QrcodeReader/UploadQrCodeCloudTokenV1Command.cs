/*
 * Imports a token received in the JSON field vhcQRCodeCloudToken by passing it as TransferToken in
 * an ImportVirtualHcV1Command sent through the mediator, then returns the shared static result. It
 * is the inverse of the cloud-token read, which takes TransferToken from an export.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class UploadQrCodeCloudTokenV1ResultModel
    : V1ResultModel
{
    public static readonly UploadQrCodeCloudTokenV1ResultModel Instance = new();
}

public class UploadQrCodeCloudTokenV1Command
    : IRequest<UploadQrCodeCloudTokenV1ResultModel>
{
    [JsonPropertyName("vhcQRCodeCloudToken")]
    public string QrCodeString { get; set; } = string.Empty;

    public class Handler : IRequestHandler<UploadQrCodeCloudTokenV1Command, UploadQrCodeCloudTokenV1ResultModel>
    {
        private readonly IMediator _mediator;

        public Handler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<UploadQrCodeCloudTokenV1ResultModel>
            Handle(UploadQrCodeCloudTokenV1Command request, CancellationToken cancellationToken)
        {
            // The import result is not inspected; only an exception thrown by the import handler
            // stops the shared result from being returned.
            await _mediator.Send(new ImportVirtualHcV1Command()
            {
                TransferToken = request.QrCodeString
            }, cancellationToken);

            return UploadQrCodeCloudTokenV1ResultModel.Instance;
        }
    }
}
