using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Prescription;

/// <summary>
/// 新增處方箋 _處方箋寫入模式一
/// 磁條的處方箋：一筆大概 120 bytes，最多存 20 組
/// </summary>
public class PrescriptionV1Command : VerifySignatureHcModel, IRequest<PrescritionV1ResultModel>
{
    /// <summary>
    /// 處方箋
    /// </summary>
    public IList<PrescriptionModel> Prescriptions { get; set; } = Array.Empty<PrescriptionModel>();

    /// <summary>
    /// 治療日期時間
    /// </summary>
    public string TreatmentDateTime { get; set; } = string.Empty;

    /// <summary>
    /// 處方箋
    /// </summary>
    public class PrescriptionModel
    {
        /// <summary>
        /// 給藥天數。療程，如果小於 10 則前面補 0，此項三碼
        /// </summary>
        public string Days { get; set; } = string.Empty;

        /// <summary>
        /// 診療項目交付于病人事項。長度 20 bytes
        /// 15+15+10+10+10~20+10~20=110
        /// </summary>
        public string DeliveryNotes { get; set; } = string.Empty;

        /// <summary>
        /// 用藥劑量。實際給藥用量=基本劑量*調劑倍數。由調劑作業移轉
        /// 處方箋長度一組兩欄位就佔 272 bytes
        /// </summary>
        public string TotalQuantity { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥時間
        /// </summary>
        public string TreatmentDateTime { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥項目。簡稱及用法
        /// </summary>
        public string TreatmentItem { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥項目。醫令代碼
        /// </summary>
        public string TreatmentItemCode { get; set; } = string.Empty;

        /// <summary>
        /// 處置/用藥部位。治療明細檔的部位說明「1:全身,2:左耳,3:右耳,4:左眼,5:右眼」
        /// </summary>
        public string TreatmentPosition { get; set; } = string.Empty;

        /// <summary>
        /// 用法。診療項目用法：總共 8 碼，用空格補足
        /// </summary>
        public string Usage { get; set; } = string.Empty;
    }
}
