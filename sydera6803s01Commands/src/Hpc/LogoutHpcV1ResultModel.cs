/*
 * Logout result that carries only StatusCode and is exposed as one shared Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class LogoutHpcV1ResultModel : V1ResultModel
    {
        public static readonly LogoutHpcV1ResultModel Success = new LogoutHpcV1ResultModel();
    }
}
