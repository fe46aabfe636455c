/*
 * Status-only response for TreatmentCodeV1Command; Instance is a single shared, mutable object.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.Treatment;

public class TreatmentCodeV1ResultModel : V1ResultModel
{
    public static readonly TreatmentCodeV1ResultModel Instance = new();
}
