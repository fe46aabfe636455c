/*
 * Response with three nullable strings beside StatusCode; each stays null unless the handler sets
 * it.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.TreatmentNumber;

public class TreatmentNumberNoCardV1ResultModel : V1ResultModel
{
    public string? TreatmentNumber { get; set; }

    public string? TreatmentDateTime { get; set; }

    public string? HospitalId { get; set; }
}
