/*
 * Response for LongPrescriptionV1Query: the inherited StatusCode plus a list of per-date
 * prescription rows.
 */
using sydera6804s01.Models;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// Only Models is added here; success or failure still travels in the base StatusCode.
/// </summary>
public class LongPrescriptionV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Starts as an empty array, not null; Add on that array throws NotSupportedException, so
    /// assign a new list to fill it.
    /// </summary>
    public IList<LongPrescriptionV1ResultItemModel> Models { get; set; } = Array.Empty<LongPrescriptionV1ResultItemModel>();

    /// <summary>
    /// 看診日期
    /// </summary>
    public class LongPrescriptionV1ResultItemModel
    {
        /// <summary>
        /// YYYYMMDD
        /// </summary>
        public string LtpDate { get; set; } = string.Empty;

        /// <summary>
        /// 藥品代碼
        /// </summary>
        public string MedCode { get; set; } = string.Empty;

        /// <summary>
        /// 不適用
        /// </summary>
        public string Usage { get; set; } = string.Empty;

        /// <summary>
        /// 不適用
        /// </summary>
        public string Days { get; set; } = string.Empty;

        /// <summary>
        /// 不適用
        /// </summary>
        public string? TotalQuantity { get; set; }
    }
}
