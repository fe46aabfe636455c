/*
 * Defines the base response that every result model extends, with a message and an error code that
 * is serialized under "ERRORCODE".
 */
using System.Text.Json.Serialization;

namespace telvetro.Common
{
    /// <summary>
    /// ErrorCode is an object so it can carry either an int, which starts as 0, or a four-digit
    /// string.
    /// </summary>
    public class V1ResultModel
    {
        /// <summary>
        /// 回傳訊息
        /// </summary>
        [JsonPropertyName("message")]
        public string? Message { get; set; }

        /// <summary>
        /// 0000:成功
        /// </summary>
        [JsonPropertyName("ERRORCODE")]
        public object ErrorCode { get; set; } = 0;
    }
}
