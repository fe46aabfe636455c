/*
 * Signature result that covers both cards: Signature and ClientRandom bytes, SamId, HospitalId and
 * ServiceType, plus the HpcId/HpcIdNo and HcId/HcIdNo pairs. Every member is nullable and unset by
 * default.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class SignatureHpcHcV1ResultModel : V1ResultModel
    {
        public byte[]? Signature { get; set; }

        public byte[]? ClientRandom { get; set; }

        public string? SamId { get; set; }

        public string? HospitalId { get; set; }

        public string? ServiceType { get; set; }

        public string? HpcId { get; set; }

        public string? HcIdNo { get; set; }

        public string? HcId { get; set; }

        public string? HpcIdNo { get; set; }
    }
}
