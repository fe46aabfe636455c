/*
 * Response adding a nullable TreatmentNumber, null unless set, to StatusCode.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.TreatmentNumber;

public class TreatmentNumberCardV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 就醫識別碼
    /// </summary>
    public string? TreatmentNumber { get; set; }
}
