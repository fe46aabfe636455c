/*
 * Turns numeric status codes into exceptions with a readable message. Both constructors pass the
 * code through the static MapMessage before the base Exception is built, then keep the raw number
 * in StatusCode so callers can branch on the number rather than the text. Known codes get fixed
 * texts and the rest get a generic one. The codes fall into blocks of hundreds, one area per
 * block.
 */
namespace sydera6803s01.Common
{
    public class Quavitix6001Exception : Exception
    {
        /// <summary>
        /// Set from the constructor argument and read-only afterwards; it keeps unknown codes too,
        /// even when Message falls back to the generic text.
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// MapMessage runs as the argument to base, before this body, which is why it has to be
        /// static.
        /// </summary>
        public Quavitix6001Exception (int statusCode) : base (MapMessage (statusCode))
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// Maps the code the same way as the one-argument form and also keeps innerException as the
        /// underlying cause.
        /// </summary>
        public Quavitix6001Exception (int statusCode, Exception innerException) : base (MapMessage (statusCode), innerException)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// Pure lookup with no state, so the same code always yields the same text, and every
        /// branch ends with a {statusCode:0000} suffix. The custom format pads with zeros, so 1234
        /// prints as (1234), 7 as (0007) and -12 as (-0012), while 12345 prints in full as (12345).
        /// </summary>
        private static string MapMessage (int statusCode)
        {
            string message;

            // Codes are matched exactly, so a value between two listed codes, such as 1005, lands
            // in default.
            switch (statusCode)
            {
                // Codes 1000 to 1003 cover the control software's initialised state, device names
                // and mixing real and test cards.
                case 1000:
                    message = $"控制軟體尚未初始化 ({statusCode:0000})";
                    break;

                case 1001:
                    message = $"控制軟體已初始化 ({statusCode:0000})";
                    break;

                case 1002:
                    message = $"未查詢到指定的或是任何有效的裝置名稱 ({statusCode:0000})";
                    break;

                case 1003:
                    message = $"正式卡與測試卡不能混用 ({statusCode:0000})";
                    break;

                // Codes 1100 to 1199 cover PCSC reader selection and card presence; 1199 covers
                // any other PCSC failure.
                case 1100:
                    message = $"沒有發現預設 PCSC 讀卡機 ({statusCode:0000})";
                    break;

                case 1101:
                    message = $"目前沒有使用任何 PCSC 讀卡機 ({statusCode:0000})";
                    break;

                case 1102:
                    message = $"未置入卡片 ({statusCode:0000})";
                    break;

                case 1103:
                    message = $"切換卡片應用程式失敗 ({statusCode:0000})";
                    break;

                case 1199:
                    message = $"PCSC 發生其它錯誤 ({statusCode:0000})";
                    break;

                // Codes 1200 to 1202 cover loading Reader.dll, opening the COM port and driving
                // the physical reader.
                case 1200:
                    message = $"無法載入 Reader.dll 檔案 ({statusCode:0000})";
                    break;

                case 1201:
                    message = $"開啟 Comport 失敗 ({statusCode:0000})";
                    break;

                case 1202:
                    message = $"操作實體讀卡機失敗 ({statusCode:0000})";
                    break;

                // Codes 1300 to 1304 cover SAM mode changes, the contract period, suspension and
                // cancellation.
                case 1300:
                    message = $"SAM 進入模式一失敗 ({statusCode:0000})";
                    break;

                case 1301:
                    message = $"SAM 進入模式二失敗 ({statusCode:0000})";
                    break;

                case 1302:
                    message = $"醫事機構已超過合約起迄 ({statusCode:0000})";
                    break;

                case 1303: // SAM 卡停權
                    message = $"醫事機構已停權 ({statusCode:0000})";
                    break;

                case 1304: // SAM 卡註銷
                    message = $"SAM 已註銷 ({statusCode:0000})";
                    break;

                // Codes 1400 to 1410 cover medical staff card mode changes, unsupported functions
                // and PIN check failure.
                case 1400:
                    message = $"醫事人員卡進入模式一失敗 ({statusCode:0000})";
                    break;

                case 1401:
                    message = $"醫事人員卡進入模式二失敗 ({statusCode:0000})";
                    break;

                case 1402:
                    message = $"醫事人員卡進入模式三失敗 ({statusCode:0000})";
                    break;

                case 1403:
                    message = $"醫事人員卡不支援此功能 ({statusCode:0000})";
                    break;

                case 1410:
                    message = $"醫事人員卡驗證 PIN 碼失敗 ({statusCode:0000})";
                    break;

                // Codes 1420 to 1424 cover HCA signature and certificate checks: timeout, validity
                // period, a missing trusted issuer and a revoked certificate.
                case 1420:
                    message = $"HCA 驗簽失敗 ({statusCode:0000})";
                    break;

                case 1421:
                    message = $"HCA 簽章逾時 ({statusCode:0000})";
                    break;

                case 1422:
                    message = $"憑證不在有效期內 ({statusCode:0000})";
                    break;

                case 1423:
                    message = $"未查詢到信任上層憑證 ({statusCode:0000})";
                    break;

                case 1424:
                    message = $"憑證已註消 ({statusCode:0000})";
                    break;

                // Codes 1430 and 1431 cover the Mobile HCA signature check and a hospital code
                // that does not match the SAM.
                case 1430:
                    message = $"Mobile HCA 驗簽失敗 ({statusCode:0000})";
                    break;

                case 1431:
                    message = $"行動 HCA 驗證，醫事機構代碼與 SAM 不符 ({statusCode:0000})";
                    break;

                // Codes 1500 to 1514 cover health card mode changes and PIN state, such as no PIN
                // set, PIN not yet verified or already verified.
                case 1500:
                    message = $"健保卡進入模式一失敗 ({statusCode:0000})";
                    break;

                case 1501:
                    message = $"健保卡進入模式二失敗 ({statusCode:0000})";
                    break;

                case 1502:
                    message = $"健保卡進入模式三失敗 ({statusCode:0000})";
                    break;

                case 1510:
                    message = $"實體健保卡並無設定 PIN 碼 ({statusCode:0000})";
                    break;

                case 1511:
                    message = $"尚未驗證 PIN 碼 ({statusCode:0000})";
                    break;

                case 1512:
                    message = $"停用 HC PIN 碼失敗 ({statusCode:0000})";
                    break;

                case 1513:
                    message = $"PIN 碼已驗證 ({statusCode:0000})";
                    break;

                case 1514:
                    message = $"驗證 HC PIN 碼失敗 ({statusCode:0000})";
                    break;

                // Codes 1520 to 1531 cover virtual health card tokens: format, expiry, signature,
                // use count, PIN calls, cached data, transfer and the one-institution rule.
                case 1520:
                    message = $"虛擬健保卡 Token 格式錯誤 ({statusCode:0000})";
                    break;

                case 1521:
                    message = $"虛擬健保卡 Token 已逾時 ({statusCode:0000})";
                    break;

                case 1522:
                    message = $"虛擬卡 Token 格式不符 ({statusCode:0000})";
                    break;

                case 1523:
                    message = $"虛擬卡 Token 驗簽失敗 ({statusCode:0000})";
                    break;

                case 1524:
                    message = $"虛擬卡 Token 已逾期 ({statusCode:0000})";
                    break;

                case 1525:
                    message = $"虛擬卡 Token 已超過驗證次數 ({statusCode:0000})";
                    break;

                case 1526:
                    message = $"虛擬卡無法呼叫 PIN 相關函式 ({statusCode:0000})";
                    break;

                case 1527:
                    message = $"呼叫的功能僅支援虛擬健保卡 ({statusCode:0000})";
                    break;

                case 1528:
                    message = $"找不到虛擬卡暫存資料 ({statusCode:0000})";
                    break;

                case 1529:
                    message = $"Token 已被其它 Session 使用，轉移碼已失效 ({statusCode:0000})";
                    break;

                case 1530:
                    message = $"Token 只能使用在同一家醫事機構 ({statusCode:0000})";
                    break;

                case 1531:
                    message = $"虛擬健保卡已轉移或已失效 ({statusCode:0000})";
                    break;

                // Codes 1600 and 1601 cover looking up a reader by name and auto-detecting the
                // default reader.
                case 1600:
                    message = $"使用讀卡機名稱無法查詢到 PCSC 讀卡機 ({statusCode:0000})";
                    break;

                case 1601:
                    message = $"自動偵測預設讀卡機失敗 ({statusCode:0000})";
                    break;

                // Codes 1610 and 1611 cover the cloud security module file format and an unknown
                // module number.
                case 1610:
                    message = $"雲端安全模組檔案格式錯誤 ({statusCode:0000})";
                    break;

                case 1611:
                    message = $"沒有查詢到雲端安全模組編號 ({statusCode:0000})";
                    break;

                // Codes 1700 to 1799 cover DC communication: connection, unknown command code,
                // HTTP errors, expired session, parameter format, an HCA card logged out or in use
                // on another host, and undefined DC errors.
                case 1700:
                    message = $"與 DC 通訊連線異常 ({statusCode:0000})";
                    break;

                case 1701:
                    message = $"與 DC 通訊命令代碼不存在 ({statusCode:0000})";
                    break;

                case 1702:
                    message = $"與 DC 通訊回覆 HTTP 相關異常代碼 ({statusCode:0000})";
                    break;

                case 1703:
                    message = $"Session 不存在或已逾期 ({statusCode:0000})";
                    break;

                // Codes 1704, 1705 and 1706 share one text, so only the padded number in the
                // suffix tells them apart in Message.
                case 1704:
                    message = $"參數格式異常 ({statusCode:0000})";
                    break;

                case 1705:
                    message = $"參數格式異常 ({statusCode:0000})";
                    break;

                case 1706:
                    message = $"參數格式異常 ({statusCode:0000})";
                    break;

                case 1707:
                    message = $"HCA 卡片已登出或在其它主機登入 ({statusCode:0000})";
                    break;

                case 1799:
                    message = $"DC 端未定義錯誤 ({statusCode:0000})";
                    break;

                // Any unlisted code, including 0 and negatives, gets the generic other-error text
                // with its number, so 0 gives (0000).
                default:
                    message = $"其它錯誤 ({statusCode:0000})";
                    break;
            }

            return message;
        }
    }
}
