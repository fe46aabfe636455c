/*
 * Checks that a 1-based, inclusive range lies within 1..maxCount; for example, (2,5,5) passes and
 * (0,3,5) fails.
 */
namespace telvetro.Utils
{
    internal static class RangeUtil
    {
        public static bool Check(int startPosition, int endPosition, int maxCount)
        {
            return
                startPosition >= 1 &&
                (endPosition <= maxCount) &&
                startPosition <= endPosition;
        }
    }
}
