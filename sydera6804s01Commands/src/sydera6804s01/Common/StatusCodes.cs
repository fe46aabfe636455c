namespace sydera6804s01.Common;

/// <summary>
/// Status code catalogue. Ranges group by area: 23xx signature parsing and comparison, 31xx
/// signature failure, 32xx card and treatment rules, 33xx missing system data, 34xx storage,
/// rollback and insurance-status failures. Values must stay unique because DalrenorException
/// switches on them.
/// </summary>
public class StatusCodes
{
    /// <summary>
    /// 成功結束
    /// </summary>
    public const int SUCCESS = 0;

    #region 簽章驗證及爬行
    /// <summary>
    /// 驗證簽章錯誤
    /// </summary>
    public const int E_SIGNATURE_FAIL = 3100;

    /// <summary>
    /// 簽章標頭錯誤
    /// </summary>
    public const int E_DECRYPT_SIGNATURE_FAIL_2 = 2301;

    /// <summary>
    /// 爬行資料錯誤
    /// </summary>
    public const int E_PARSE_SIGNATURE_FAIL = 2302;

    /// <summary>
    /// 比較用戶端亂數失敗，用戶端亂數與服務類別資料結果各有不同
    /// </summary>
    public const int E_COMPARE_CLIENT_RANDOM_FAIL = 2303;

    /// <summary>
    /// 比較服務類別失敗，用戶端亂數與服務類別資料結果各有不同
    /// </summary>
    public const int E_COMPARE_SERVICE_TYPE_FAIL = 2304;

    /// <summary>
    /// 比較 SAM ID 失敗
    /// </summary>
    public const int E_COMPARE_SAM_ID_FAIL = 2305;

    /// <summary>
    /// 比較醫事機構代碼失敗
    /// </summary>
    public const int E_COMPARE_HOSPITAL_ID_FAIL = 2306;

    /// <summary>
    /// 簽章已逾時
    /// </summary>
    public const int E_SIGNATURE_EXPIRE_TIME = 2307;

    /// <summary>
    /// 簽章已超過使用次數
    /// </summary>
    public const int E_VERIFY_SIGNATURE_OVER_TIMES = 2308;

    /// <summary>
    /// 比較 HPC ID 失敗
    /// </summary>
    public const int E_COMPARE_HPC_ID_FAIL = 2309;

    /// <summary>
    /// 比較 HPC ID NO 失敗
    /// </summary>
    public const int E_COMPARE_HPC_ID_NO_FAIL = 2310;

    /// <summary>
    /// 比較 HC ID 失敗
    /// </summary>
    public const int E_COMPARE_HC_ID_FAIL = 2311;

    /// <summary>
    /// 比較 HC ID NO 失敗
    /// </summary>
    public const int E_COMPARE_HC_ID_NO_FAIL = 2312;
    #endregion

    #region 註冊基本資料
    /// <summary>
    /// 尚未驗證健保卡 PIN 碼
    /// </summary>
    public const int E_NOT_YET_VERIFIED_PIN = 3200;

    /// <summary>
    /// 超過卡片有期限
    /// </summary>
    public const int E_OVER_CARD_VALIDITY = 3201;

    /// <summary>
    /// 非醫療院所
    /// </summary>
    public const int E_IS_NOT_HOSPITAL = 3202;

    /// <summary>
    /// 卡片已註銷
    /// </summary>
    public const int E_CARD_TERMINATION = 3203;

    /// <summary>
    /// 就醫識別碼編碼失敗
    /// </summary>
    public const int E_ENCODE_TREAT_NUMBER_FAIL = 3204;

    /// <summary>
    /// 限制就醫
    /// </summary>
    public const int E_RESTRICTION_TREATMENT = 3205;

    /// <summary>
    /// 無新生兒生日
    /// </summary>
    public const int E_NOT_FOUND_NEWBORN_BIRTHDAY = 3206;

    /// <summary>
    /// 新生兒依附就醫已逾時
    /// </summary>
    public const int E_NEWBORN_BABY_ATTACHED_MORE_THEN_DAYS = 3207;
    #endregion

    #region 查詢就醫資料登錄檔
    /// <summary>
    /// 找不到「就醫資料登錄」中的該組資料
    /// </summary>
    public const int E_NOT_FOUND_TREATMENT_DATA = 3208;
    #endregion

    #region 寫入就醫資料醫療費用
    /// <summary>
    /// 已寫入診斷碼
    /// </summary>
    public const int E_DIAGNOSTIC_CODE_WRITTEN = 3209;
    #endregion

    #region 執行 ICD 10 編碼
    /// <summary>
    /// ICD 10 編碼失敗
    /// </summary>
    public const int E_ENCODE_ICD10_FAIL = 3210;
    #endregion

    #region 退掛
    /// <summary>
    /// 非同一家醫事機構
    /// </summary>
    public const int E_NOT_EQUAL_HOSPITAL = 3211;

    /// <summary>
    /// 僅用醫師才有權限呼叫此函式
    /// </summary>
    public const int E_ONLY_DOCTOR_RIGHT = 3212;

    /// <summary>
    /// 就醫可用次數為零
    /// </summary>
    public const int E_TREATMENT_COUNTER_ZERO = 3213;
    #endregion

    #region 寫入預防保健或產檢
    /// <summary>
    /// 最近 6 次就醫不含就醫類別 AC，不可單獨寫入預防保健或產檢紀錄
    /// </summary>
    public const int E_NOT_FOUND_TREATMENT_DATA_BY_AC = 3214;
    #endregion

    #region 取消保健/產檢
    /// <summary>
    /// 最近 24 小時內同院所未曾執行保健服務項目紀錄，故不可取消保健服務（輸入 YA~YF 時檢查）
    /// </summary>
    public const int E_NOT_CANCEL_HEALTH_INSURANCE = 3215;

    /// <summary>
    /// 不為女性
    /// </summary>
    public const int E_SEX_NOT_FEMALE = 3216;

    /// <summary>
    /// 最近 24 小時內同院所未曾執行產檢服務紀錄，故不可取消產檢（輸入 XA 時檢查）
    /// </summary>
    public const int E_NOT_CANCEL_PREGNANCY = 3217;
    #endregion

    #region 登錄就醫資料
    /// <summary>
    /// 不允許退掛, 退掛時間已超過24小時
    /// </summary>
    public const int E_NOT_ALLOWED_ROLLBACK_TREATMENT = 3218;

    /// <summary>
    /// 就醫類別為數值才可退掛
    /// </summary>
    public const int E_TREATMENT_ITEM_NOT_NUMBER = 3219;

    /// <summary>
    /// 本筆就醫記錄已經退掛過，不可重覆退掛
    /// </summary>
    public const int E_TREATMENT_HAS_BEEN_ROLLBACK = 3220;
    #endregion

    #region 登錄就醫資料
    /// <summary>
    /// 就醫可用次數不合理
    /// </summary>
    public const int E_INVALID_TREATMENT_COUNTER = 3221;

    /// <summary>
    /// 最近一次就醫序號不合理
    /// </summary>
    public const int E_INVALID_SEQUENCE_NUMBER = 3222;

    /// <summary>
    /// 最近一次就醫年不合理
    /// </summary>
    public const int E_INVALID_SEQUENCE_NUMBER_YEAR = 3223;

    /// <summary>
    /// 最近一次就醫序號不合理
    /// </summary>
    public const int E_INVALID_SEQUENCE_NUMBER_TIMES = 3224;

    /// <summary>
    /// 就醫累計資料年不合理
    /// </summary>
    public const int E_INVALID_PAYMENT_YEAR = 3225;

    /// <summary>
    /// 門住診就醫累計次數不合理
    /// </summary>
    public const int E_INVALID_PAYMENT_COUNTER = 3226;

    /// <summary>
    /// 就醫日期不一致
    /// </summary>
    public const int E_TREATMENT_DATE_TIME_NOT_EQUAL = 3227;
    #endregion

    #region 查保
    /// <summary>
    /// 不在保
    /// </summary>
    public const int E_INS_STATUS_NOT_1 = 3228;

    /// <summary>
    /// 已停保
    /// </summary>
    public const int E_INS_STATUS_2 = 3229;

    /// <summary>
    /// 已退保
    /// </summary>
    public const int E_INS_STATUS_4 = 3230;

    /// <summary>
    /// 已停保或已退保 (查保)
    /// </summary>
    public const int E_INS_STATUS_2_OR_4 = 3231;

    /// <summary>
    /// 在查保名單中 (查保)
    /// </summary>
    public const int E_IN_REST_LIST = 3232;

    /// <summary>
    /// 個人及單位均欠費
    /// </summary>
    public const int E_INSURANCE_BOTH_ARREARS = 3233;

    /// <summary>
    /// 聲明不實
    /// </summary>
    public const int E_INSURANCE_STATEMENT_FALSE = 3234;

    /// <summary>
    /// 其它原因
    /// </summary>
    public const int E_INSURANCE_STATUS_OTHER = 3235;
    #endregion

    #region 申報就醫資料檔
    /// <summary>
    /// 同一時間重覆上傳
    /// </summary>
    public const int E_UPLOAD_FILE_REPLAY = 3236;
    #endregion

    #region CUB_ApplyA
    /// <summary>
    /// 未查詢到 Access Token
    /// </summary>
    public const int E_NOT_FOUND_ACCESS_TOKEN = 3237;

    /// <summary>
    /// Access Token 已逾時
    /// </summary>
    public const int E_ACCESS_TOKEN_EXPIRED = 3238;

    /// <summary>
    /// Access Token 尚未授權
    /// </summary>
    public const int E_ACCESS_TOKEN_NOT_YET_AUTHORIZED = 3239;

    /// <summary>
    /// Access Token 拒絕授權
    /// </summary>
    public const int E_ACCESS_TOKEN_NOT_AUTHORIZED = 3240;

    /// <summary>
    /// 虛擬卡 Token 不存在
    /// </summary>
    public const int E_VIRTUAL_CARD_TOKEN_NOT_FOUND = 3241;
    #endregion

    #region CUB_ProfileA
    /// <summary>
    /// 同時就醫時間相同
    /// </summary>
    public const int E_IS_SAME_TIME = 3242;
    #endregion

    #region CUB_RegisterBasicA
    /// <summary>
    /// 非醫師或藥師
    /// </summary>
    public const int E_IS_NOT_DOCTOR_OR_DRUGS = 3243;
    #endregion CUB_RegisterBasicA

    #region 系統使用
    /// <summary>
    /// 金鑰不存在
    /// </summary>
    public const int E_NOT_FOUND_CUB_SAM_KEY_MODEL = 3300;

    /// <summary>
    /// 無虛擬卡模型資料
    /// </summary>
    public const int E_NOT_FOUND_CUA_HC_MODEL = 3301;

    /// <summary>
    /// 無 SAM 資料
    /// </summary>
    public const int E_NOT_FOUND_CUB_SAM_M_MODEL = 3302;
    #endregion

    #region 系統使用 (上傳資料庫)
    /// <summary>
    /// 卡片更新失敗
    /// </summary>
    public const int E_UPDATE_CONTENT_FAIL = 3400;
    #endregion

    #region 系統使用 (退掛)
    /// <summary>
    /// 退掛失敗
    /// </summary>
    public const int E_REFUND_FAIL = 3401;
    #endregion

    #region 系統使用 (查保)
    /// <summary>
    /// 查保失敗
    /// </summary>
    public const int E_INSURANCE_STATUS_FAIL = 3402;
    #endregion
}
