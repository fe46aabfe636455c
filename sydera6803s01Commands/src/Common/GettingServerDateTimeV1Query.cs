/*
 * Defines a parameterless MediatR request for the server date and time, and its result, whose
 * ServerDateTime string starts empty rather than null; the stateless Instance can be reused for
 * every send.
 */
using sydera6803s01.Common;
using MediatR;


namespace sydera6803s01.Commands.Common
{

    public class GettingServerDateTimeV1Query : IRequest<GettingServerDateTimeV1ResultModel>,IQuavitix6001Command
    {
        public GettingServerDateTimeV1Query()
        {
        }
        public static readonly GettingServerDateTimeV1Query Instance = new GettingServerDateTimeV1Query();
    }

    public class GettingServerDateTimeV1ResultModel : V1ResultModel
    {
        public string ServerDateTime { get; set; } = string.Empty;
        public GettingServerDateTimeV1ResultModel()
        {

        }


    }
}
