/*
 * Result for ConnectingV1Command that adds the IQuavitix6001Command interface to the inherited
 * StatusCode, with one shared Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Common
{
    internal class ConnectingV1ResultModel : V1ResultModel, IQuavitix6001Command
    {
        public static readonly ConnectingV1ResultModel Success = new ConnectingV1ResultModel();
    }
}
