/*
 * Result that holds only StatusCode; Instance is a single object shared by all callers.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class VerifiedHcPinV1ResultModel : V1ResultModel
    {
        public static readonly VerifiedHcPinV1ResultModel Instance = new VerifiedHcPinV1ResultModel();
    }
}
