/*
 * Result with only StatusCode; Instance is one object shared by all callers.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class RemovingCorsV1ResultModel : V1ResultModel
    {
        public static readonly RemovingCorsV1ResultModel Instance = new RemovingCorsV1ResultModel();
    }
}
