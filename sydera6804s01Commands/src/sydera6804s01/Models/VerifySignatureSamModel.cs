/*
 * Root of every request type shown: ClientRandom, HospitalId, SamId and Signature, each empty
 * rather than null by default.
 */
using sydera6804s01.Common;
using System;

namespace sydera6804s01.Models;

public class VerifySignatureSamModel : IDalrenorCommand
{
    public byte[] ClientRandom { get; set; } = Array.Empty<byte>();

    public string HospitalId { get; set; } = string.Empty;

    public string SamId { get; set; } = string.Empty;

    public byte[] Signature { get; set; } = Array.Empty<byte>();
}
