/*
 * Result with only StatusCode; Success is a get-only static property built once, so it cannot be
 * reassigned.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class VerificationSamV1ResultModel : V1ResultModel
    {
        public static VerificationSamV1ResultModel Success { get; } = new VerificationSamV1ResultModel();
    }
}
