/*
 * Holds a snapshot of overall state: an Initialized flag, a name, a reader name and one nested
 * status object each for HC, HPC and SAM. Each nested property starts as its type's shared static
 * Empty, and StatusModel.Empty is itself one shared object. Code that fills in a status should
 * therefore assign new nested objects rather than write into these defaults.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Models
{
    public class StatusModel
    {
        /// <summary>
        /// 初始化成功
        /// </summary>
        public bool Initialized { get; set; } = default;

        public HcStatusModel Hc { get; set; } = HcStatusModel.Empty;

        public HpcStatusModel Hpc { get; set; } = HpcStatusModel.Empty;

        /// <summary>
        /// 名稱
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 讀卡機名稱
        /// </summary>
        public string ReaderName { get; set; } = string.Empty;

        public SamStatusModel Sam { get; set; } = SamStatusModel.Empty;

        public static readonly StatusModel Empty = new StatusModel();

        /// <summary>
        /// HasPin and VerifiedPin are bool? values that start at null, so an unset value stays
        /// distinct from false.
        /// </summary>
        public class HcStatusModel
        {
            /// <summary>
            /// 狀態
            /// </summary>
            public NhiHcStatus Status { get; set; } = default;

            /// <summary>
            /// 類型
            /// </summary>
            public NhiHcType Type { get; set; } = default;

            /// <summary>
            /// 是否有設定 PIN CODE
            /// </summary>
            public bool? HasPin { get; set; } = default;

            /// <summary>
            /// 是否 Pin 碼已驗證
            /// </summary>
            public bool? VerifiedPin { get; set; } = default;

            public static readonly HcStatusModel Empty = new HcStatusModel();
        }

        /// <summary>
        /// Status and Type hold their enums' zero values until assigned, and SamStatusModel does
        /// the same.
        /// </summary>
        public class HpcStatusModel
        {
            /// <summary>
            /// 狀態
            /// </summary>
            public NhiHpcStatus Status { get; set; } = default;

            /// <summary>
            /// 類型
            /// </summary>
            public NhiHpcType Type { get; set; } = default;

            public static readonly HpcStatusModel Empty = new HpcStatusModel();
        }

        public class SamStatusModel
        {
            /// <summary>
            /// 狀態
            /// </summary>
            public NhiSamStatus Status { get; set; } = default;

            /// <summary>
            /// 類型
            /// </summary>
            public NhiSamType Type { get; set; } = default;

            public static readonly SamStatusModel Empty = new SamStatusModel();
        }
    }
}
