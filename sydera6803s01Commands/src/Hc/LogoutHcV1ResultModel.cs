/*
 * Logout result that carries only StatusCode and is exposed as one shared Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class LogoutHcV1ResultModel : V1ResultModel
    {
        public static readonly LogoutHcV1ResultModel Success = new LogoutHcV1ResultModel();
    }
}
