/*
 * Signature result with raw Signature and ClientRandom bytes plus SamId, HospitalId, ServiceType,
 * HcId and HcIdNo strings, all null until a handler fills them.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class SignatureHcV1ResultModel : V1ResultModel
    {
        public byte[]? Signature { get; set; }

        public byte[]? ClientRandom { get; set; }

        public string? SamId { get; set; }

        public string? HospitalId { get; set; }

        public string? ServiceType { get; set; }

        public string? HcId { get; set; }

        public string? HcIdNo { get; set; }
    }
}
