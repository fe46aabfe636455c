using sydera6804s01.Models;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// Models defaults to a fixed-size empty array, so replace it instead of adding to it. Each item's
/// HvnDate is YYYYMMDD; TotalQuantity may be null.
/// </summary>
public class HVEV1ResultModel : V1ResultModel
{
    public IList<HVEV1ResultItemModel> Models { get; set; } = Array.Empty<HVEV1ResultItemModel>();

    /// <summary>
    /// 看診日期
    /// </summary>
    public class HVEV1ResultItemModel
    {
        /// <summary>
        /// YYYYMMDD
        /// </summary>
        public string HvnDate { get; set; } = string.Empty;

        /// <summary>
        /// 檢查部位
        /// </summary>
        public string BodyCode { get; set; } = string.Empty;

        /// <summary>
        /// 檢查機構代碼
        /// </summary>
        public string ExamineCode { get; set; } = string.Empty;

        /// <summary>
        /// 醫事機構代號
        /// </summary>
        public string HospitalId { get; set; } = string.Empty;

        /// <summary>
        /// 影像總數
        /// </summary>
        public string? TotalQuantity { get; set; }
    }
}
