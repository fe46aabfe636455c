/*
 * Status-only response for TreatmentFeeV1Command; Instance is a single shared, mutable object.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.Treatment;

public class TreatmentFeeV1ResultModel : V1ResultModel
{
    public static readonly TreatmentFeeV1ResultModel Instance = new();
}
