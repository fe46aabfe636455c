/*
 * Status-only response for TreatmentCodeFeeV1Command; Instance is a single shared, mutable object.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.Treatment;

public class TreatmentCodeFeeV1ResultModel : V1ResultModel
{
    public static readonly TreatmentCodeFeeV1ResultModel Instance = new();
}
