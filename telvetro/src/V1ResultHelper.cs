/*
 * Builds error results of any result type. Its overloads store the code either as a string or as
 * an int. The overload that takes only a code leaves Message null.
 */
using System.Linq.Expressions;
using telvetro.Common;

namespace telvetro
{
    internal class V1ResultHelper
    {
        public static T CreateError<T>(string errorCode, string message)
            where T : V1ResultModel, new()
        {
            return new() { ErrorCode = errorCode, Message = message };
        }
        public static T CreateError<T>(int errorCode, string message)
            where T : V1ResultModel, new()
        {
            return new() { ErrorCode = errorCode, Message = message };
        }
        public static T CreateError<T>(string errorCode)
            where T : V1ResultModel, new()
        {
            return new() { ErrorCode = errorCode };
        }
    }
}
