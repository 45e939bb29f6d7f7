/*
 * Dialog types as bit flags (1, 4, 8), with AllState covering the low 24 bits, which includes
 * every other member.
 */
namespace Client.UI.UICommon
{
    /// <summary>
    /// UIDlg类型
    /// </summary>
    enum EnumDlgType
    {
        eDlgType_Login = 1 << 0,

        eDlgType_GameMain = 1 << 2,

        eDlgType_GameOver = 1 << 3,

        eDlgType_AllState = 0xFFFFFF,
    }
}
