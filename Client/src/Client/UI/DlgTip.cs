using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgTip : DlgBase<DlgTip, DlgTipBehaviour>
    {
        public enum EnumDlgInitStyle
        {
            eDlgInit_Default,
        }

        /// <summary>
        /// Shows the tip with the title and content in its two labels.
        /// </summary>
        public void ShowUIDlg(EnumDlgInitStyle eStyle, string strTitle, string strContent)
        {
            SetVisible(true);
            uiBehaviour.m_Label_Title.SetText(strTitle);
            uiBehaviour.m_Label_Content.SetText(strContent);
        }
    }
}
