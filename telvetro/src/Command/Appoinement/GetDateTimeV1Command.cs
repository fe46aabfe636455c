/*
 * Reads the server date and time and returns it as a buffer result. The handler sends
 * GettingServerDateTimeV1Query and hands the reply to AutoMapper, whose InnerProfile copies
 * ServerDateTime into Buffer. That profile has to be registered with the mapper, or Map throws at
 * run time for the missing type map.
 */
using AutoMapper;
using telvetro.Common;
using sydera6803s01.Commands.Common;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Appoinement
{
    public class GetDateTimeV1ResultModel : BufferV1ResultModel
    {
        public static readonly GetDateTimeV1ResultModel Instance = new();
    }

    public class GetDateTimeV1Command : IRequest<GetDateTimeV1ResultModel>
    {
        public static readonly GetDateTimeV1Command Instance = new();

        public class Handler : IRequestHandler<GetDateTimeV1Command, GetDateTimeV1ResultModel>
        {
            private readonly IMediator _mediator;
            private readonly IMapper _mapper;

            public Handler(IMediator mediator, IMapper mapper)
            {
                _mapper = mapper;
                _mediator = mediator;
            }

            public async Task<GetDateTimeV1ResultModel> Handle(GetDateTimeV1Command request, CancellationToken cancellationToken)
            {
                var resultModel = await _mediator.Send(GettingServerDateTimeV1Query.Instance, cancellationToken);
                // Returns a newly mapped object rather than the static
                // GetDateTimeV1ResultModel.Instance. Members other than Buffer are filled by
                // AutoMapper's name matching.
                return _mapper.Map<GetDateTimeV1ResultModel>(resultModel);
            }
        }

        public class InnerProfile : Profile
        {
            public InnerProfile()
            {
                CreateMap<GettingServerDateTimeV1ResultModel, GetDateTimeV1ResultModel>()
                    .ForMember(desc => desc.Buffer, op => op.MapFrom(src => src.ServerDateTime));
            }
        }
    }
}
