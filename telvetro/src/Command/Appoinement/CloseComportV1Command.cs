/*
 * Closes the port by sending FinalizeV1Command through MediatR and then replying with the shared
 * CloseComportV1ResultModel.Instance. The finalize result is discarded, so nothing from it reaches
 * the reply.
 */
using telvetro.Common;
using sydera6803s01.Commands.Common;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Appoinement
{
    public class CloseComportV1Command : IRequest<CloseComportV1ResultModel>
    {
        public static readonly CloseComportV1Command Instance = new();

        public class Handler : IRequestHandler<CloseComportV1Command, CloseComportV1ResultModel>
        {
            private readonly IMediator _mediator;

            public Handler(IMediator mediator)
            {
                _mediator = mediator;
            }

            public async Task<CloseComportV1ResultModel> Handle(CloseComportV1Command request, CancellationToken cancellationToken)
            {
                // If the finalize call throws, the exception propagates and no close result is
                // returned.
                await _mediator.Send(FinalizeV1Command.Instance, cancellationToken);

                return CloseComportV1ResultModel.Instance;
            }
        }
    }
}
