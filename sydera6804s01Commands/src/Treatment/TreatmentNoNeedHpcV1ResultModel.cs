using sydera6804s01.Models;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.Treatment;

/// <summary>
/// Result readable without a professional card; collections default to fixed-size empty arrays.
/// </summary>
public class TreatmentNoNeedHpcV1ResultModel : V1ResultModel
{
    public IList<NoNeedHpcTreatmentDataModel> Treatments { get; set; } = Array.Empty<NoNeedHpcTreatmentDataModel>();

    public IList<NoNeedHpcCriticalIllnessModel> CriticalIllnesses { get; set; } = Array.Empty<NoNeedHpcCriticalIllnessModel>();

    /// <summary>
    /// Fee points are nullable, so null means absent rather than zero points.
    /// </summary>
    public class NoNeedHpcTreatmentDataModel
    {
        /// <summary>
        /// 就醫日期時間<br />
        /// YYYYMMDDHHMMSS (卡片年號)
        /// </summary>
        public string? TreatDateTime { get; set; }

        /// <summary>
        /// 本次就醫醫療費用點數 - 門診
        /// </summary>
        public int? OutpatientFee { get; set; }

        /// <summary>
        /// 本次就醫醫療費用點數 - 非健保給付
        /// </summary>
        public int? CostFee { get; set; }

        /// <summary>
        /// 本次就醫醫療費用點數 - 住診
        /// </summary>
        public int? InpatientFee { get; set; }

        /// <summary>
        /// 本次就醫醫療費用點數 - 住診未超過 30日
        /// </summary>
        public int? Inpatient30Fee { get; set; }

        /// <summary>
        /// 本次就醫醫療費用點數 - 住診超過 30 日未超過 180 日
        /// </summary>
        public int? Inpatient180Fee { get; set; }

        /// <summary>
        /// 就醫類別
        /// </summary>
        public string TreatmentItem { get; set; } = string.Empty;

        /// <summary>
        /// 新生兒就醫類別
        /// </summary>
        public string BabyTreatment { get; set; } = string.Empty;

        /// <summary>
        /// 醫事機構代碼
        /// </summary>
        public string HospitalId { get; set; } = string.Empty;

        /// <summary>
        /// 列印就醫序號
        /// </summary>
        public string AfterCheck { get; set; } = string.Empty;

        /// <summary>
        /// 門住診類別<br />
        /// [1]:門診 [2]:住診
        /// </summary>
        public string HospitalVisit { get; set; } = string.Empty;
    }

    public class NoNeedHpcCriticalIllnessModel
    {
        /// <summary>
        /// 有效起始日 YYYYMMDD
        /// </summary>
        public string ValidityStart { get; set; } = string.Empty;

        /// <summary>
        /// 有效截止日 YYYYMMDD
        /// </summary>
        public string ValidityEnd { get; set; } = string.Empty;
    }
}
