/*
 * Defines a request with no data, sent through its static Instance, whose handler does no work and
 * completes synchronously with an error result carrying ReturnCodes.C_2399 and a fixed message.
 */
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class OpenQrcodePageV1ResultModel
    : V1ResultModel
{
    public static readonly OpenQrcodePageV1ResultModel Instance = new();
}

public class OpenQrcodePageV1Command
    : IRequest<OpenQrcodePageV1ResultModel>
{
    public static readonly OpenQrcodePageV1Command Instance = new();

    public class Handler : IRequestHandler<OpenQrcodePageV1Command, OpenQrcodePageV1ResultModel>
    {
        public Task<OpenQrcodePageV1ResultModel>
            Handle(OpenQrcodePageV1Command request, CancellationToken cancellationToken)
        {
            return Task.FromResult(V1ResultHelper.CreateError<OpenQrcodePageV1ResultModel>
                (ReturnCodes.C_2399, "不支援"));
        }
    }
}
