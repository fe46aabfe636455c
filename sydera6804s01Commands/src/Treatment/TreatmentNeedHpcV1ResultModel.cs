/*
 * Response for TreatmentNeedHpcV1Query: past treatment rows with diagnosis codes, critical-illness
 * validity ranges, and one block of special markers. Every member starts non-null, with both lists
 * as empty arrays and Special as the shared NeedHpcSpecialModel.Empty, so readers need no null
 * checks unless a caller assigns null.
 */
using sydera6804s01.Models;
using System;
using System.Collections.Generic;

namespace sydera6804s01.Commands.Treatment;

public class TreatmentNeedHpcV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Fixed-size default; assign a new list rather than calling Add.
    /// </summary>
    public IList<NeedHpcTreatmentDataModel> Treatments { get; set; } = Array.Empty<NeedHpcTreatmentDataModel>();

    public IList<NeedHpcCriticalIllnessModel> CriticalIllnesses { get; set; } = Array.Empty<NeedHpcCriticalIllnessModel>();

    /// <summary>
    /// Defaults to the one shared Empty instance, and its properties are settable, so writing
    /// through a Special that was never replaced changes Empty for every result still pointing at
    /// it.
    /// </summary>
    public NeedHpcSpecialModel Special { get; set; } = NeedHpcSpecialModel.Empty;

    /// <summary>
    /// One row per past treatment: a nullable date-time plus a main code and five secondary
    /// diagnosis codes, each defaulting to an empty string.
    /// </summary>
    public class NeedHpcTreatmentDataModel
    {
        /// <summary>
        /// 就醫日期時間<br />
        /// YYYYMMDDHHMMSS(卡片年號)        
        /// </summary>
        public string? TreatDateTime { get; set; }

        /// <summary>
        /// 主診斷碼
        /// </summary>
        public string MainCode { get; set; } = string.Empty;

        /// <summary>
        /// 次診斷碼1
        /// </summary>
        public string SubCode1 { get; set; } = string.Empty;

        /// <summary>
        /// 次診斷碼2
        /// </summary>
        public string SubCode2 { get; set; } = string.Empty;

        /// <summary>
        /// 次診斷碼3
        /// </summary>
        public string SubCode3 { get; set; } = string.Empty;

        /// <summary>
        /// 次診斷碼4
        /// </summary>
        public string SubCode4 { get; set; } = string.Empty;

        /// <summary>
        /// 次診斷碼5
        /// </summary>
        public string SubCode5 { get; set; } = string.Empty;
    }

    /// <summary>
    /// The validity window and code of one critical illness; because the dates are YYYYMMDD
    /// strings, an ordinal text comparison orders them by date.
    /// </summary>
    public class NeedHpcCriticalIllnessModel
    {
        /// <summary>
        /// 有效起始日 YYYYMMDD
        /// </summary>
        public string ValidityStart { get; set; } = string.Empty;

        /// <summary>
        /// 有效截止日 YYYYMMDD
        /// </summary>
        public string ValidityEnd { get; set; } = string.Empty;

        /// <summary>
        /// 重大傷病註記（ICD 或健保署代碼）
        /// </summary>
        public string CiCode { get; set; } = string.Empty;
    }

    public class NeedHpcSpecialModel
    {
        /// <summary>
        /// Shared default for Special; it holds five empty strings until something modifies it.
        /// </summary>
        public static readonly NeedHpcSpecialModel Empty = new();

        /// <summary>
        /// *牙醫系統註記                                      
        /// </summary>
        public string DentistMark { get; set; } = string.Empty;

        /// <summary>
        /// *罕見疾病註記                                      
        /// </summary>
        public string RareDisease { get; set; } = string.Empty;

        /// <summary>
        /// *孕婦、剛出生嬰兒疾病註記                          
        /// </summary>
        public string YuchengDisease { get; set; } = string.Empty;

        /// <summary>
        /// *保留欄位                                          
        /// </summary>
        public string Rfu { get; set; } = string.Empty;

        /// <summary>
        /// *不得於此院處方註記
        /// </summary>
        public string RestrictionTreatment { get; set; } = string.Empty;
    }
}
