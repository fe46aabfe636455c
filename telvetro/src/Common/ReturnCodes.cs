/*
 * Holds shared return codes as string constants and as integer values. The string forms match the
 * string ErrorCode that results carry when codes are formatted, and the integer forms can be
 * compared with numeric codes. The C_ members in the first group are const, so their values are
 * compiled into the calling code, while the rest are static readonly fields.
 */
namespace telvetro.Common
{
    public static class ReturnCodes
    {
        public const string C_4034 = "4034";   
        public const string C_4013 = "4013";
        public const string C_4032 = "4032";
        public const string C_2399 = "2399";
        public const string C_5020 = "5020";
        public const string C_5141 = "5141";
        public static readonly string C_1011 = "1011";
        public static readonly string C_1012 = "1012";
        public static readonly string C_1013 = "1013";
        public static readonly string C_1014 = "1014";
        public static readonly string C_6018 = "6018";
        public static readonly string C_9092 = "9092";

        /// <summary>
        /// Zero matches the default ErrorCode of a new V1ResultModel.
        /// </summary>
        public static readonly int N_SUCCESS = 0;
        public static readonly int N_4013 = 4013;
        public static readonly int N_4032 = 4032;
        public static readonly int N_4034 = 4034;
        public static readonly int N_6018 = 6018;
        
    }
}
