/*
 * Exception that carries a numeric status code from StatusCodes and turns it into a Chinese
 * message ending with the code in parentheses. Both constructors pass the code through MapMessage
 * and store it, so Message and StatusCode always describe the same code; the second constructor
 * also keeps an inner exception. A code with no matching arm, including SUCCESS (0), gets the
 * fallback text 其它錯誤, for example 其它錯誤 (0).
 */
using System;

namespace sydera6804s01.Common;

/// <summary>
/// Derives from Exception directly, so a catch (Exception) handler also receives it; filter on
/// StatusCode to single out a specific rule.
/// </summary>
public class DalrenorException : Exception
{
    /// <summary>
    /// Get-only and assigned solely in the constructors, so it cannot change after the exception is
    /// created.
    /// </summary>
    public int StatusCode { get; }

    /// <summary>
    /// Example: new DalrenorException(2305) gives StatusCode 2305 and Message 比較 SAM ID 失敗 (2305).
    /// </summary>
    public DalrenorException(int statusCode) : base(MapMessage(statusCode))
    {
        // Runs after the base constructor, by which time Message is already fixed from the same
        // code.
        StatusCode = statusCode;
    }

    /// <summary>
    /// Same mapping as the single-argument form, with innerException kept as the underlying
    /// failure.
    /// </summary>
    public DalrenorException(int statusCode, Exception innerException) : base(MapMessage(statusCode), innerException)
    {
        StatusCode = statusCode;
    }

    /// <summary>
    /// Static because it runs inside the base(...) call, where instance members are not yet
    /// available; the result depends only on its argument.
    /// </summary>
    private static string MapMessage(int statusCode)
    {
        // Each arm matches a const from StatusCodes. A repeated value would be an already-handled
        // pattern and fail to compile, which is why the catalogue must stay unique. Because all
        // patterns are distinct constants, the order of the arms does not change the result. An
        // unknown code such as 9999 falls to the discard arm and reads 其它錯誤 (9999). Codes 3222 and
        // 3224 share the same text, so only the trailing number tells them apart.
        return statusCode switch
        {
            StatusCodes.E_SIGNATURE_FAIL => $"驗證簽章錯誤 ({statusCode})",
            StatusCodes.E_DECRYPT_SIGNATURE_FAIL_2 => $"簽章標頭錯誤 ({statusCode})",
            StatusCodes.E_PARSE_SIGNATURE_FAIL => $"爬行資料錯誤 ({statusCode})",
            StatusCodes.E_COMPARE_CLIENT_RANDOM_FAIL => $"比較用戶端亂數失敗 ({statusCode})",
            StatusCodes.E_COMPARE_SERVICE_TYPE_FAIL => $"比較服務類別失敗 ({statusCode})",
            StatusCodes.E_COMPARE_SAM_ID_FAIL => $"比較 SAM ID 失敗 ({statusCode})",
            StatusCodes.E_COMPARE_HOSPITAL_ID_FAIL => $"比較醫事機構代碼失敗 ({statusCode})",
            StatusCodes.E_SIGNATURE_EXPIRE_TIME => $"簽章已逾時 ({statusCode})",
            StatusCodes.E_VERIFY_SIGNATURE_OVER_TIMES => $"簽章已超過使用次數 ({statusCode})",
            StatusCodes.E_COMPARE_HPC_ID_FAIL => $"比較 HPC ID 失敗 ({statusCode})",
            StatusCodes.E_COMPARE_HPC_ID_NO_FAIL => $"比較 HPC ID NO 失敗 ({statusCode})",
            StatusCodes.E_COMPARE_HC_ID_FAIL => $"比較 HC ID 失敗 ({statusCode})",
            StatusCodes.E_COMPARE_HC_ID_NO_FAIL => $" 比較 HC ID NO 失敗 ({statusCode})",
            StatusCodes.E_NOT_YET_VERIFIED_PIN => $"尚未驗證健保卡 PIN 碼 ({statusCode})",
            StatusCodes.E_OVER_CARD_VALIDITY => $"超過卡片有期限 ({statusCode})",
            StatusCodes.E_IS_NOT_HOSPITAL => $"非醫療院所 ({statusCode})",
            StatusCodes.E_CARD_TERMINATION => $"卡片已註銷 ({statusCode})",
            StatusCodes.E_ENCODE_TREAT_NUMBER_FAIL => $"就醫識別碼編碼失敗 ({statusCode})",
            StatusCodes.E_RESTRICTION_TREATMENT => $"限制就醫 ({statusCode})",
            StatusCodes.E_NOT_FOUND_NEWBORN_BIRTHDAY => $"無新生兒生日 ({statusCode})",
            StatusCodes.E_NEWBORN_BABY_ATTACHED_MORE_THEN_DAYS => $"新生兒依附就醫已逾時 ({statusCode})",
            StatusCodes.E_NOT_FOUND_TREATMENT_DATA => $"找不到「就醫資料登錄」中的該組資料 ({statusCode})",
            StatusCodes.E_DIAGNOSTIC_CODE_WRITTEN => $"已寫入診斷碼 ({statusCode})",
            StatusCodes.E_ENCODE_ICD10_FAIL => $"ICD 10 編碼失敗 ({statusCode})",
            StatusCodes.E_NOT_EQUAL_HOSPITAL => $"非同一家醫事機構 ({statusCode})",
            StatusCodes.E_ONLY_DOCTOR_RIGHT => $"僅用醫師才有權限呼叫此函式 ({statusCode})",
            StatusCodes.E_TREATMENT_COUNTER_ZERO => $"就醫可用次數為零 ({statusCode})",
            StatusCodes.E_NOT_FOUND_TREATMENT_DATA_BY_AC => $"最近 6 次就醫不含就醫類別 AC，不可單獨寫入預防保健或產檢紀錄 ({statusCode})",
            StatusCodes.E_NOT_CANCEL_HEALTH_INSURANCE => $"最近 24 小時內同院所未曾執行保健服務項目紀錄，故不可取消保健服務（輸入 YA~YF 時檢查） ({statusCode})",
            StatusCodes.E_SEX_NOT_FEMALE => $"不為女性 ({statusCode})",
            StatusCodes.E_NOT_CANCEL_PREGNANCY => $"最近 24 小時內同院所未曾執行產檢服務紀錄，故不可取消產檢（輸入 XA 時檢查） ({statusCode})",
            StatusCodes.E_NOT_ALLOWED_ROLLBACK_TREATMENT => $"不允許退掛, 退掛時間已超過24小時 ({statusCode})",
            StatusCodes.E_TREATMENT_ITEM_NOT_NUMBER => $"就醫類別為數值才可退掛 ({statusCode})",
            StatusCodes.E_TREATMENT_HAS_BEEN_ROLLBACK => $"本筆就醫記錄已經退掛過，不可重覆退掛 ({statusCode})",
            StatusCodes.E_INVALID_TREATMENT_COUNTER => $"就醫可用次數不合理 ({statusCode})",
            StatusCodes.E_INVALID_SEQUENCE_NUMBER => $"最近一次就醫序號不合理 ({statusCode})",
            StatusCodes.E_INVALID_SEQUENCE_NUMBER_YEAR => $"最近一次就醫年不合理 ({statusCode})",
            StatusCodes.E_INVALID_SEQUENCE_NUMBER_TIMES => $"最近一次就醫序號不合理 ({statusCode})",
            StatusCodes.E_INVALID_PAYMENT_YEAR => $"就醫累計資料年不合理 ({statusCode})",
            StatusCodes.E_INVALID_PAYMENT_COUNTER => $"門住診就醫累計次數不合理 ({statusCode})",
            StatusCodes.E_TREATMENT_DATE_TIME_NOT_EQUAL => $"就醫日期不一致 ({statusCode})",
            StatusCodes.E_INS_STATUS_NOT_1 => $"不在保 ({statusCode})",
            StatusCodes.E_INS_STATUS_2 => $"已停保 ({statusCode})",
            StatusCodes.E_INS_STATUS_4 => $"已退保 ({statusCode})",
            StatusCodes.E_INS_STATUS_2_OR_4 => $"已停保或已退保 (查保) ({statusCode})",
            StatusCodes.E_IN_REST_LIST => $"在查保名單中 (查保) ({statusCode})",
            StatusCodes.E_INSURANCE_BOTH_ARREARS => $"個人及單位均欠費 ({statusCode})",
            StatusCodes.E_INSURANCE_STATEMENT_FALSE => $"聲明不實 ({statusCode})",
            StatusCodes.E_INSURANCE_STATUS_OTHER => $"其它原因 ({statusCode})",
            StatusCodes.E_UPLOAD_FILE_REPLAY => $"同一時間重覆上傳 ({statusCode})",
            StatusCodes.E_NOT_FOUND_ACCESS_TOKEN => $"未查詢到 Access Token ({statusCode})",
            StatusCodes.E_ACCESS_TOKEN_EXPIRED => $"Access Token 已逾時 ({statusCode})",
            StatusCodes.E_ACCESS_TOKEN_NOT_YET_AUTHORIZED => $"Access Token 尚未授權 ({statusCode})",
            StatusCodes.E_ACCESS_TOKEN_NOT_AUTHORIZED => $"Access Token 拒絕授權 ({statusCode})",
            StatusCodes.E_VIRTUAL_CARD_TOKEN_NOT_FOUND => $"虛擬卡 Token 不存在 ({statusCode})",
            StatusCodes.E_IS_SAME_TIME => $"同時就醫時間相同 ({statusCode})",
            StatusCodes.E_IS_NOT_DOCTOR_OR_DRUGS => $"非醫師或藥師 ({statusCode})",
            StatusCodes.E_NOT_FOUND_CUB_SAM_KEY_MODEL => $"金鑰不存在 ({statusCode})",
            StatusCodes.E_NOT_FOUND_CUA_HC_MODEL => $"無虛擬卡模型資料 ({statusCode})",
            StatusCodes.E_NOT_FOUND_CUB_SAM_M_MODEL => $"無 SAM 資料 ({statusCode})",
            StatusCodes.E_UPDATE_CONTENT_FAIL => $"卡片更新失敗 ({statusCode})",
            StatusCodes.E_REFUND_FAIL => $"退掛失敗 ({statusCode})",
            StatusCodes.E_INSURANCE_STATUS_FAIL => $"查保失敗 ({statusCode})",
            _ => $"其它錯誤 ({statusCode})"
        };
    }
}
