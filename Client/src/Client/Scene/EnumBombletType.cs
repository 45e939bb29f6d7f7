using Client;

namespace Client.Scene
{
    /// <summary>
    /// 子弹大小
    /// </summary>
    public enum EnumBombletType
    {
        /// <summary>
        /// Undefined is 0; the sizes are numbered 1 to 3 in increasing order.
        /// </summary>
        eBombletType_Undefined = 0,

        eBombletType_Small = 1,     //小子弹

        eBombletType_Middle = 2,    //中子弹

        eBombletTyp_Big = 3,        //大子弹
    }
}
