/*
 * Lists holiday identifiers; None (0) means no holiday, and Thanksgiving is the only one defined.
 */
using Utility;

namespace Client.Holiday
{
    public enum HolidayType
    {
        None = 0,

        /// <summary>
        /// 感恩节
        /// </summary>
        Thanksgiving = 1,
    }
}
