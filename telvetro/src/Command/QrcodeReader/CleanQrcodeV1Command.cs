/*
 * Handles a QR-code clean request by sending the shared LogoutHcV1Command through the mediator and
 * then returning the shared static result instance.
 */
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.QrcodeReader;

public class CleanQrcodeV1ResultModel
    : V1ResultModel
{
    public static readonly CleanQrcodeV1ResultModel Instance = new();
}

public class CleanQrcodeV1Command
    : IRequest<CleanQrcodeV1ResultModel>
{
    public static readonly CleanQrcodeV1Command Instance = new();

    public class Handler : IRequestHandler<CleanQrcodeV1Command, CleanQrcodeV1ResultModel>
    {
        private readonly IMediator _mediator;

        public Handler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<CleanQrcodeV1ResultModel>
            Handle(CleanQrcodeV1Command request, CancellationToken cancellationToken)
        {
            // The logout result is discarded, and with no try block any exception from the logout
            // handler propagates to the caller.
            await _mediator.Send(LogoutHcV1Command.Instance, cancellationToken);
            return CleanQrcodeV1ResultModel.Instance;
        }
    }
}
