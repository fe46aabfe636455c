using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    /// <summary>
    /// Mobile HCA 驗證命令
    /// 使用勾稽了醫事同仁 Switch GPKI APP 的 HCA 憑證的 SignatureCertificate
    /// 及使用 SignatureCertificate 簽章產生的 Signature
    /// Mobile HCA 驗證命令可驗證由 Switch GPKI APP 所簽署的 Signature 屬有效簽章
    /// </summary>
    public class VerificationMobileHcaV1Command : IRequest<VerificationMobileHcaV1ResultModel>, IQuavitix6001Command
    {
        // 由雲端提供
        public string IdNo { get; set; } = string.Empty;

        // 由雲端提供
        public string CName { get; set; } = string.Empty;

        // 由雲端提供
        public string EName { get; set; } = string.Empty;

        // 由雲端提供
        public string HospitalId { get; set; } = string.Empty;

        // 由雲端提供
        public string MedId { get; set; } = string.Empty;

        // 由雲端提供
        public DateTime Birthday { get; set; } = DateTime.MinValue;

        // 由雲端提供
        public DateTime LoginDateTime { get; set; }

        /// <summary>
        /// 閘道卡隨機數證書明文
        /// ● SAM HA 憑證
        /// ● SAM IC 憑證
        /// ● ICERT
        /// </summary>
        public byte[] SignatureCertificate { get; set; } = Array.Empty<byte>();

        /// <summary>
        /// 閘道卡隨機數驗簽值
        /// 醫事機構裝置 SAM 進行隨機數簽署後之結果
        /// </summary>
        public byte[] Signature { get; set; } = Array.Empty<byte>();
    }
}
