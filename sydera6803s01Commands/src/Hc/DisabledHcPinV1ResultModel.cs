/*
 * Result for DisableHcPinV1Command that holds only the inherited StatusCode; Instance is one
 * shared object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class DisabledHcPinV1ResultModel : V1ResultModel
    {
        public static readonly DisabledHcPinV1ResultModel Instance = new DisabledHcPinV1ResultModel();
    }
}
