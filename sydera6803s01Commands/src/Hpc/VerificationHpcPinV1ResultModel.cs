/*
 * Verification result with only StatusCode, shared as the single static Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class VerificationHpcPinV1ResultModel : V1ResultModel
    {
        public static readonly VerificationHpcPinV1ResultModel Success = new VerificationHpcPinV1ResultModel();
    }
}
