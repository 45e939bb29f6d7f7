using Client;
using UnityEngine;

namespace Client.Scene
{
    /// <summary>
    /// 子弹方向
    /// </summary>
    public enum EnumBombletDir
    {
        /// <summary>
        /// Undefined is 0, so an unset bomblet direction reads as undefined.
        /// </summary>
        eBombletDir_Undefined = 0,

        eBombletDir_Angle0,     //0度

        eBombletDir_Angle60,    //60度

        eBombletDir_Angle120,   //120度
    }
}
