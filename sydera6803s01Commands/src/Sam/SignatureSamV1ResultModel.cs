/*
 * Signature result with Signature and ClientRandom byte arrays plus SamId, HospitalId and
 * ServiceType strings, all null by default.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class SignatureSamV1ResultModel : V1ResultModel
    {
        public byte[]? Signature { get; set; }

        public byte[]? ClientRandom { get; set; }

        public string? SamId { get; set; }

        public string? HospitalId { get; set; }

        public string? ServiceType { get; set; }
    }
}
