using sydera6804s01.Models;

namespace sydera6804s01.Commands.CumulativeData;

/// <summary>
/// 讀取就醫累計資料 _回應結果
/// </summary>
public class CumulativeDataV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 健保卡內累計資訊
    /// </summary>
    public IList<CostPaymentModel> CostPayments { get; set; } = Array.Empty<CostPaymentModel>();

    /// <summary>
    /// 健保卡內累計資訊
    /// </summary>
    public class CostPaymentModel
    {
        /// <summary>
        /// 醫療院所「門診、急診」看診次數
        /// </summary>
        public int HospitalVstCumulativeCounter { get; set; }

        /// <summary>
        /// 門、急診醫療費用部分負擔金額
        /// </summary>
        public int OutpatientFee { get; set; }

        /// <summary>
        /// 一般病床住院醫療費用部分負擔金額
        /// </summary>
        public int Inpatient30Fee { get; set; }

        /// <summary>
        /// 安寧病床住院醫療費用部分負擔金額
        /// </summary>
        public int Inpatient180Fee { get; set; }

        /// <summary>
        /// 累積金額超出基本門診部分負擔金額上限者，超出金額帳務處理方式
        /// </summary>
        public int CumulativeFee { get; set; }

        /// <summary>
        /// 基本門診部分負擔金額上限
        /// </summary>
        public int Cumulative180Fee { get; set; }

        /// <summary>
        /// 健保卡內累計門診部分負擔金額
        /// </summary>
        public int TotalPaymentOutpatientFee { get; set; }

        /// <summary>
        /// 健保卡內累計住院部分負擔金額
        /// </summary>
        public int TotalPaymentInpatientFee { get; set; }

        /// <summary>
        /// 門、急診就醫資料第一次就醫的日期「YYYYMMDD」
        /// </summary>
        public string OutpatientYear { get; set; } = string.Empty;
    }
}
