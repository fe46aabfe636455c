/*
 * Result of FinalizeV1Command that carries only StatusCode, with one shared Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Common
{
    public class FinalizeV1ResultModel : V1ResultModel
    {
        public static readonly FinalizeV1ResultModel Success = new FinalizeV1ResultModel();
    }
}
