/*
 * Result with only StatusCode, exposed as one Success object shared by all callers.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class UnlockHpcPinV1ResultModel : V1ResultModel
    {
        public static readonly UnlockHpcPinV1ResultModel Success = new UnlockHpcPinV1ResultModel();
    }
}
