/*
 * Signature result with Signature and ClientRandom bytes plus SamId, HospitalId, ServiceType,
 * HpcId and HpcIdNo strings, all null by default.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class SignatureHpcV1ResultModel : V1ResultModel
    {
        public byte[]? Signature { get; set; }

        public byte[]? ClientRandom { get; set; }

        public string? SamId { get; set; }

        public string? HospitalId { get; set; }

        public string? ServiceType { get; set; }

        public string? HpcId { get; set; }

        public string? HpcIdNo { get; set; }
    }
}
