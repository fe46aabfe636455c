/*
 * Result for VerificationMobileHcaV1Command that adds nothing to StatusCode; the static Success
 * object is shared by every caller.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class VerificationMobileHcaV1ResultModel : V1ResultModel
    {
        /// <summary>
		/// 驗證成功
        /// </summary>
        public static readonly VerificationMobileHcaV1ResultModel Success = new VerificationMobileHcaV1ResultModel();
    }
}
