using System;

namespace Client.Common
{
    public class TimeUtility
    {
        /// <summary>
        /// True when at least the given minutes lie between the two times.
        /// </summary>
        public static bool IsIntervalTimeEnough(DateTime from, DateTime to, int minutes)
        {
            return to - from >= TimeSpan.FromMinutes(minutes);
        }
    }
}
