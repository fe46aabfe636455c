namespace sydera6803s01.Models
{
    /// <summary>
    /// Cloud security module entry. Every string defaults to empty rather than null, so an unfilled
    /// entry serializes with empty values.
    /// </summary>
    public class CloudSamModel
    {
        /// <summary>
        /// 卡號
        /// </summary>
        public string SamId { get; set; } = string.Empty;

        /// <summary>
        /// 醫事機構代號
        /// </summary>
        public string HospitalId { get; set; } = string.Empty;

        /// <summary>
        /// 醫事機構名稱
        /// </summary>
        public string HospitalName { get; set; } = string.Empty;

        /// <summary>
        /// 醫事機構簡稱
        /// </summary>
        public string HospitalShortName { get; set; } = string.Empty;

        /// <summary>
        /// COM 埠
        /// </summary>
        public string Comport { get; set; } = string.Empty;
    }
}
