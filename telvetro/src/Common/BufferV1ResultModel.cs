/*
 * Extends the base result with one string field that is serialized as "pBuffer" and starts out
 * empty.
 */
using System.Text.Json.Serialization;

namespace telvetro.Common
{
    public class BufferV1ResultModel : V1ResultModel
    {
        /// <summary>
        /// 緩衝資料
        /// </summary>
        [JsonPropertyName("pBuffer")]
        public string Buffer { get; set; } = string.Empty;
    }
}
