/*
 * StatusCode plus PreventiveV1DataModel rows; the default empty array cannot be added to.
 */
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.RegisterPrevent;

public class RegisterPreventV1ResultModel : Models.V1ResultModel
{
    public IList<PreventiveV1DataModel> Models { get; set; } = Array.Empty<PreventiveV1DataModel>();
}
