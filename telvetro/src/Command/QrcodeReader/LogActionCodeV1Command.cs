/*
 * Binds a QR code string and an action code from the JSON names QRCodeString and actionCode. Its
 * handler answers every request synchronously with an error result carrying ReturnCodes.C_2399 and
 * a fixed message, leaving both inputs unread.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class LogActionCodeV1ResultModel
    : V1ResultModel
{
    public static readonly LogActionCodeV1ResultModel Instance = new();
}

public class LogActionCodeV1Command
    : IRequest<LogActionCodeV1ResultModel>
{
    /// <summary>
    /// JsonPropertyName fixes the exact key, including the uppercase QRCode prefix, that a
    /// case-sensitive deserializer will match.
    /// </summary>
    [JsonPropertyName("QRCodeString")]
    public string QrcodeString { get; set; } = string.Empty;

    [JsonPropertyName("actionCode")]
    public string ActionCode { get; set; } = string.Empty;

    public class Handler : IRequestHandler<LogActionCodeV1Command, LogActionCodeV1ResultModel>
    {
        private readonly IMediator _mediator;

        public Handler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public Task<LogActionCodeV1ResultModel>
            Handle(LogActionCodeV1Command request, CancellationToken cancellationToken)
        {
            return Task.FromResult(V1ResultHelper.CreateError<LogActionCodeV1ResultModel>
                (ReturnCodes.C_2399, "不支援"));
        }
    }
}
