using sydera6804s01.Models;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 讀取卡片處方箋明細 _處方箋讀取模式二_回應結果
/// </summary>
public class PrescriptionV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 長期處方序號
    /// </summary>
    public IList<LongTernPrescriptionModel> LongTernPrescriptions { get; set; } = Array.Empty<LongTernPrescriptionModel>();

    /// <summary>
    /// 調劑結果
    /// </summary>
    public IList<ImportTreatmentModel> ImportTreatments { get; set; } = Array.Empty<ImportTreatmentModel>();

    /// <summary>
    /// Outpatient prescriptions read in mode two; the default is an empty fixed-size array, so an
    /// unset result holds zero items rather than null.
    /// </summary>
    public IList<OutpatientPrescriptionModel> OutpatientPrescriptions { get; set; } = Array.Empty<OutpatientPrescriptionModel>();

    /// <summary>
    /// 過敏藥物清單
    /// </summary>
    public IList<string> AllergicMedicines { get; set; } = Array.Empty<string>();

    /// <summary>
    /// 調劑結果
    /// </summary>
    public class ImportTreatmentModel
    {
        /// <summary>
        /// 就醫院所代號。空格補足
        /// </summary>
        public string BodyCode { get; set; } = string.Empty;

        /// <summary>
        /// 就醫日期 yyyymmddHH24miss
        /// </summary>
        public string ExamineCode { get; set; } = string.Empty;

        /// <summary>
        /// 就醫識別碼。門診號碼，右靠左補空格。
        /// </summary>
        public string HospitalId { get; set; } = string.Empty;

        /// <summary>
        /// 交易日期時間 yyyymmddHH24miss
        /// </summary>
        public string HvnDate { get; set; } = string.Empty;
        /// <summary>
        /// 用藥量加總。dspq=SUM( trt_qty )
        /// </summary>
        public string? TotalQuantity { get; set; }
    }

    /// <summary>
    /// 長期處方序號
    /// </summary>
    public class LongTernPrescriptionModel
    {
        /// <summary>
        /// 給藥天數。療程，補足
        /// </summary>
        public string Days { get; set; } = string.Empty;

        /// <summary>
        /// 長期處方開立日期。YYYYMMDD
        /// </summary>
        public string LtpDate { get; set; } = string.Empty;

        /// <summary>
        /// 用藥項目。給藥代碼，空格補足
        /// </summary>
        public string MedCode { get; set; } = string.Empty;

        /// <summary>
        /// 用藥劑量。實際給藥用量=基本劑量*調劑倍數。由調劑作業移轉；右靠齊，空格補足
        /// </summary>
        public string? TotalQuantity { get; set; }

        /// <summary>
        /// 診療項目用法，簡碼號碼，空格補足
        /// </summary>
        public string Usage { get; set; } = string.Empty;
    }

    /// <summary>
    /// 門診處方箋
    /// </summary>
    public class OutpatientPrescriptionModel
    {
        /// <summary>
        /// 給藥日期、路徑
        /// </summary>
        public string TreatmentDateTime { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥項目。簡稱及用法
        /// </summary>
        public string TreatmentItem { get; set; } = string.Empty;

        /// <summary>
        /// 實際給藥用量
        /// </summary>
        public string? TotalQuantity { get; set; }

        /// <summary>
        /// 處置/用藥部位。治療明細檔的部位說明「1:全身,2:左耳,3:右耳,4:左眼,5:右眼」
        /// </summary>
        public string TreatmentPosition { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥項目：醫令代碼
        /// </summary>
        public string TreatmentItemCode { get; set; } = string.Empty;

        /// <summary>
        /// 診療項目用法：長度 8 byte
        /// </summary>
        public string Usage { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥療程天數
        /// </summary>
        public string Days { get; set; } = string.Empty;

        /// <summary>
        /// 診療項目交付于病人事項：長度 20 byte
        /// </summary>
        public string DeliveryNotes { get; set; } = string.Empty;
    }
}
