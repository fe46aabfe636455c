using sydera6804s01.Models;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 讀取最近門診處方箋 _處方箋讀取模式一_回應結果
/// </summary>
public class MainPrescriptionV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 門診處方箋
    /// </summary>
    public IList<MainPrescriptionV1ResultItemModel> Models
    {
        // The default is an empty array, so a result that never sets this still lists no
        // prescriptions; the array is fixed-size, so adding to it throws unless the setter first
        // replaces it with a growable list.
        get;
        // Setting this to null is not blocked, so readers that rely on the empty default should
        // not assume a non-null value.
        set;
    } = Array.Empty<MainPrescriptionV1ResultItemModel>();

    /// <summary>
    /// 讀取最近門診處方箋 _處方箋讀取模式一_回應結果之單項項目
    /// </summary>
    public class MainPrescriptionV1ResultItemModel
    {

        /// <summary>
        /// 處置/用藥時間
        /// </summary>
        public string TreatmentDateTime { get; set; } = string.Empty;

        /// <summary>
        /// 處置用藥項目。簡稱及用法
        /// </summary>
        public string TreatmentItem { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥劑量。實際給藥用量
        /// 處方箋長度一組兩欄位就佔 272 bytes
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
