/*
 * Result with only StatusCode; Instance is one object shared by every caller.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class AddingCorsV1ResultModel : V1ResultModel
    {
        public static readonly AddingCorsV1ResultModel Instance = new AddingCorsV1ResultModel();
    }
}
