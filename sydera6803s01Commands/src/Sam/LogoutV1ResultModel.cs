/*
 * Logout result that carries only StatusCode and is exposed as one shared Success object.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class LogoutV1ResultModel : V1ResultModel
    {
        public static readonly LogoutV1ResultModel Success = new LogoutV1ResultModel();
    }
}
