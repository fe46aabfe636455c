/*
 * Defines a field-less MediatR query for version details, reusable through the static Instance,
 * and a result carrying file version, short and long versions and a location, each starting as an
 * empty string.
 */
using sydera6803s01.Common;
using MediatR;


namespace sydera6803s01.Commands.Common
{

    public class GettingVersionV1Query : IRequest<GettingVersionV1ResultModel>, IQuavitix6001Command
    {
        public GettingVersionV1Query()
        {
        }
        public static readonly GettingVersionV1Query Instance = new GettingVersionV1Query();
    }

    public class GettingVersionV1ResultModel : V1ResultModel
    {
        public string FileVersion { get; set; } = string.Empty;
        public string ShortVersion { get; set; } = string.Empty;
        public string LongVersion { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public GettingVersionV1ResultModel()
        {

        }


    }
}
