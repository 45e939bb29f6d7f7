/*
 * Names three hexagon directions numbered 1 to 3, so 0 matches no member.
 */
namespace Client.Logic
{
    /// <summary>
    /// 六边形方向
    /// </summary>
    enum EnumHexagonDirection
    {
        eHexagonDir_0 = 1,
        eHexagonDir_120,
        eHexagonDir_240,
    }
}
