// Stand-in signature shared by the card-software stand-in (which signs) and the data-center
// replacement (which checks): HMAC-SHA256 with a fixed stand-in key.
using System.Security.Cryptography;
using System.Text;
using sydera6804s01.Common;
using sydera6804s01.Models;

namespace stubs;

public static class Signer
{
    static readonly byte[] Key = Encoding.ASCII.GetBytes("stubs: stand-in signing key");

    /// <summary>Over ClientRandom followed by SamId, HospitalId, HcIdNo and HpcIdNo.</summary>
    public static byte[] Sign(byte[] clientRandom, string? samId, string? hospitalId, string? hcIdNo, string? hpcIdNo) =>
        HMACSHA256.HashData(Key, clientRandom.Concat(Encoding.UTF8.GetBytes($"{samId}{hospitalId}{hcIdNo}{hpcIdNo}")).ToArray());

    /// <summary>Recomputes the signature from the fields of the request; a mismatch is refused.</summary>
    public static void Verify(VerifySignatureSamModel request)
    {
        var (hcIdNo, hpcIdNo) = IdNumbers(request);
        var expected = Sign(request.ClientRandom, request.SamId, request.HospitalId, hcIdNo, hpcIdNo);
        if (!CryptographicOperations.FixedTimeEquals(expected, request.Signature))
        {
            throw new DalrenorException(StatusCodes.E_SIGNATURE_FAIL);
        }
    }

    /// <summary>The health card's and the professional card's id numbers a request carries ("" where absent).</summary>
    public static (string HcIdNo, string HpcIdNo) IdNumbers(VerifySignatureSamModel request) => request switch
    {
        VerifySignatureHpcHcModel m => (m.HcIdNo, m.HpcIdNo),
        VerifySignatureHcModel m => (m.HcIdNo, ""),
        VerifySignatureHpcModel m => ("", m.HpcIdNo),
        _ => ("", "")
    };

    /// <summary>Now in ROC form: year - 1911 as 3 digits, then MMddHHmmss.</summary>
    public static string RocNow()
    {
        var now = DateTime.Now;
        return $"{now.Year - 1911:000}{now:MMddHHmmss}";
    }
}
