/*
 * MediatR command carrying a list of allergic medicines, answered with
 * WriteAllergicMedicineV1ResultModel.
 */
using sydera6804s01.Models;
using MediatR;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// 註記過敏藥物(用在藥師)
/// </summary>
public class WriteAllergicMedicineV1Command : VerifySignatureHpcHcModel, IRequest<WriteAllergicMedicineV1ResultModel>
{
    /// <summary>
    /// The default is a fixed-size empty array; assign a new list rather than calling Add, which
    /// throws.
    /// </summary>
    public IList<string> AllergicMedicines { get; set; } = Array.Empty<string>();
}
