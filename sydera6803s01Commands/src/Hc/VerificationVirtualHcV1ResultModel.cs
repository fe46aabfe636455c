/*
 * Verification result with only StatusCode, shared as the single static Success object.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class VerificationVirtualHcV1ResultModel : V1ResultModel
    {
        public static readonly VerificationVirtualHcV1ResultModel Success = new VerificationVirtualHcV1ResultModel();
    }
}
