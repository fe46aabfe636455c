/*
 * StatusCode plus PregnancyV1DataModel rows; the default empty array cannot be added to.
 */
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.RegisterPregnant;

public class RegisterPregnantV1ResultModel : Models.V1ResultModel
{
    public IList<PregnancyV1DataModel> Models { get; set; } = Array.Empty<PregnancyV1DataModel>();
}
