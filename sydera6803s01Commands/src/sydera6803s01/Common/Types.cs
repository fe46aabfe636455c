/*
 * Declares the status and type enums for the Hc, Hpc and Sam sides, plus integer status codes.
 * Every enum starts with None at 0, so an unset field reads as None. Codes are grouped by
 * hundreds: 0 is success, 1000 common, 1100 pcsc, 1200 comport, 1300 sam, 1400 hpc, 1500 hc, 1600
 * autodetection and cloud sam, 1700 datacenter.
 */
namespace sydera6803s01.Common
{

    /// <summary>
    /// Values follow declaration order, None = 0 through DataCenter = 4, so reordering changes the
    /// number behind each name.
    /// </summary>
    public enum NhiHcStatus
    {
        None,
        Selected,
        Waiting,
        DoctorTreatment,
        DataCenter
    }

    public enum NhiHcType
    {
        None,
        Real,   //健保卡(實體卡)
        Virtual //健保快易卡(虛擬卡)
    }

    /// <summary>
    /// Ends at PinVerified; it has no DoctorTreatment or DataCenter step like NhiHcStatus.
    /// </summary>
    public enum NhiHpcStatus
    {
        None,
        Selected,
        Waiting,
        PinVerified,
    }

    public enum NhiHpcType
    {
        None,
        Hpc,
        Hca,
        MobileHca
    }

    public enum NhiSamStatus
    {
        None,
        Selected,
        Waiting
    }

    /// <summary>
    /// CloudSam has its own codes at 1610 and 1611 in StatusCodes.
    /// </summary>
    public enum NhiSamType
    {
        None,
        CloudSam,
        RealSam
    }

    /// <summary>
    /// These are const, so their values are copied into referencing assemblies at compile time;
    /// changing a number needs those callers rebuilt.
    /// </summary>
    public static class StatusCodes
    {
        /// <summary>
        /// Zero is the only success value; every other code is nonzero.
        /// </summary>
        public const int SUCCESS = 0;
        //common
        public const int E_NOT_YET_INITIALIZE = 1000;
        public const int E_INITIALIZED = 1001;
        public const int E_NOT_FOUND_ANY_DEVICE = 1002;
        public const int E_CARD_KIND_INCONSISTENT = 1003;

        //pcsc
        public const int E_NOT_FOUND_PCSC_READER = 1100;
        public const int E_NOT_USED_PCSC_READER = 1101;
        public const int E_SMART_CARD_REMOVED = 1102;
        public const int E_SELECT_APPLET_FAIL = 1103;
        /// <summary>
        /// 1199 is the last number of the 1100 block, kept apart from the specific pcsc codes from
        /// 1100 to 1103.
        /// </summary>
        public const int E_PCSC_OTHER_ERROR = 1199;

        //comport
        public const int E_NOT_FOUND_READER_DLL = 1200;
        public const int E_OPEN_COMPORT_FAIL = 1201;
        public const int E_OP_NHI_READER_FAIL = 1202;

        //sam
        public const int E_SAM_MODE_1_FAIL = 1300;
        public const int E_SAM_MODE_2_FAIL = 1301;
        public const int E_OVER_CONTRACT_SAM = 1302;
        public const int E_SUSPEND_DISCIPLINE = 1303;
        public const int E_INVALID_SAM = 1304;

        //hpc
        public const int E_HPC_MODE_1_FAIL = 1400;
        public const int E_HPC_MODE_2_FAIL = 1401;
        public const int E_HPC_MODE_3_FAIL = 1402;
        public const int E_HPC_NOT_SUPPORT_FUNCTION = 1403;
        public const int E_VERIFY_HCA_PIN_FAIL = 1410;
        public const int E_VERIFY_HCA_SIGNATURE_FAIL = 1420;
        public const int E_SINGATURE_TIMEOUT = 1421;
        public const int E_CERTIFCATE_NOT_VALIDITY = 1422;
        public const int E_NOT_FOUND_TRUST_CERTIFICATE = 1423;
        public const int E_CERTIFICATE_REVOKED = 1424;
        public const int E_VERIFY_MOBILE_SIGNATURE_FAIL = 1430;
        public const int E_MOBILI_HCA_HOSPTAL_NOT_EQUAL = 1431;

        //hc
        public const int E_HC_MODE_1_FAIL = 1500;
        public const int E_HC_MODE_2_FAIL = 1501;
        public const int E_HC_MODE_3_FAIL = 1502;
        public const int E_HC_HAS_NOT_PIN = 1510;
        public const int E_NOT_YET_VERIFIED_HC_PIN = 1511;
        public const int E_DISABLE_HC_PIN_FAIL = 1512;
        public const int E_VERIFIED_HC_PIN = 1513;
        public const int E_VERIFY_HC_PIN_FAIL = 1514;

        /// <summary>
        /// Virtual card codes continue the hc block from 1520, after the PIN codes at 1510 to 1514.
        /// </summary>
        public const int E_VIRTUAL_TOKEN_FORMAT_FAIL = 1520;


        public const int E_VIRTUAL_HC_TOKEN_EXPIRED = 1521;
        public const int E_VIRTUAL_HC_TOKEN_NOT_MATCH = 1522;
        public const int E_VERIFY_VIRUTAL_HC_TOKEN_FAIL = 1523;
        /// <summary>
        /// Distinct from E_VIRTUAL_HC_TOKEN_EXPIRED at 1521; the two names differ by one letter, so
        /// check which one a caller means.
        /// </summary>
        public const int E_VIRTUAL_HC_TOKEN_EXPIRE = 1524;
        public const int E_VIRTUAL_HC_TOKEN_OVER_REPLAY = 1525;
        public const int E_VIRTUAL_HC_PIN_FAIL = 1526;
        public const int E_ONLY_SUPPORT_VIRTUAL_HC = 1527;

        public const int E_NOT_FOUND_VIRTUAL_HC_REPLAY = 1528;
        public const int E_VIRTUAL_HC_REPLAY_SESSION_NOT_EQUAL = 1529;
        public const int E_VIRTUAL_HC_REPLAY_HOSPITAL_NOT_EQUAL = 1530;
        public const int E_VIRTUAL_HC_LOGOUTED = 1531;


        //autodetected
        public const int E_NOT_FOUND_PCSC_READER_BY_NAME = 1600;
        public const int E_AUTO_DETECTED_FAIL = 1601;

        //cloudsam
        public const int E_CLOUD_SAM_INVALID_FORMAT = 1610;
        public const int E_NOT_FOUND_SAM_ID = 1611;

        //datacenter
        public const int D_DC_EXCEPTION = 1700;
        public const int D_DC_URL_NOT_FOUND = 1701;
        public const int D_DC_HTTP_STATUS = 1702;

        public const int E_SESSION_NOT_FOUND = 1703;
        public const int E_ARGUMENT_FAIL = 1704;
        public const int E_DATA_MODEL_FAIL = 1705;

        public const int E_HSM_INNER_ERROR = 1706;

        public const int E_HPC_LOGOUTED = 1707;

        /// <summary>
        /// 1799 closes the 1700 block, separate from the specific codes 1700 to 1707.
        /// </summary>
        public const int D_DC_OTHER_ERROR = 1799;

    }
}
