using sydera6804s01.Models;

namespace sydera6804s01.Commands.InoculateData;

/// <summary>
/// 讀取預防接種資料 _回應結果
/// </summary>
public class InoculateDataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 預防接種
    /// </summary>
    public IList<InoculateDataModel> Inoculates { get; set; } = Array.Empty<InoculateDataModel>();

    /// <summary>
    /// 預防接種
    /// </summary>
    public class InoculateDataModel
    {
        /// <summary>
        /// 給藥途徑代碼
        /// </summary>
        public string InoType { get; set; } = string.Empty;

        /// <summary>
        /// 接種日期
        /// </summary>
        public string InoDate { get; set; } = string.Empty;

        /// <summary>
        /// 就醫院所代號
        /// </summary>
        public string HospitalId { get; set; } = string.Empty;

        /// <summary>
        /// 院所批號
        /// </summary>
        public string PackageNumber { get; set; } = string.Empty;
    }
}
