/*
 * Handles the port-open request by sending an InitializeV1Command through MediatR and returning a
 * shared result object once it completes.
 */
using MediatR;
using sydera6803s01.Commands.Common;




namespace telvetro.Command.Appoinement
{
    public class OpenComportV1ResultModel : Common.V1ResultModel
    {
        /// <summary>
        /// One shared instance is returned to every caller, so changing its fields would affect all
        /// of them.
        /// </summary>
        public static readonly OpenComportV1ResultModel Instance = new OpenComportV1ResultModel();
    }

    public class OpenComportV1Command : IRequest<OpenComportV1ResultModel>
    {
        public static readonly OpenComportV1Command Instance = new OpenComportV1Command();

        public class Handler : IRequestHandler<OpenComportV1Command, OpenComportV1ResultModel>
        {
            private readonly IMediator _mediator;

            public Handler(IMediator mediator)
            {
                _mediator = mediator;
            }

            public async Task<OpenComportV1ResultModel> Handle(OpenComportV1Command request, CancellationToken cancellationToken)
            {
                await _mediator.Send(new InitializeV1Command(), cancellationToken);

                // Reached only if initialization completes without throwing; an exception from it
                // passes to the caller.
                return OpenComportV1ResultModel.Instance;
            }
        }
    }
}
