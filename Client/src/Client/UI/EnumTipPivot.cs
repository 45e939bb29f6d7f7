/*
 * Selects the corner or center a tip panel is pivoted on; values run from 0 to 4 in the order
 * declared.
 */
using UnityEngine;

namespace Client.UI
{
    /// <summary>
    /// Tip界面枢轴点
    /// </summary>
    public enum EnumTipPivot
    {
        eTipPivot_RightUp = 0,

        eTipPivot_RightDown,

        eTipPivot_LeftUp,

        eTipPivot_LeftDown,

        eTipPivot_Center,
    }
}
