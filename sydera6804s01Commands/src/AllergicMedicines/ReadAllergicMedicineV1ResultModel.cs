/*
 * Response holding the allergic medicine names as plain strings.
 */
using sydera6804s01.Models;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.AllergicMedicines;

/// <summary>
/// 讀取過敏藥物 _回應結果
/// </summary>
public class ReadAllergicMedicineV1ResultModel : V1ResultModel
{
    /// <summary>
    /// The default is a fixed-size empty array, so assign a new list rather than calling Add, which
    /// throws.
    /// </summary>
    public IList<string> AllergicMedicines { get; set; } = Array.Empty<string>();
}
