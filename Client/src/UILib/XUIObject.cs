/*
 * Plain MonoBehaviour widgets behind the UILib.Export interfaces. The button forwards taps to one
 * handler, the label keeps its text in a field, and the sprite has no members.
 */
using UnityEngine;
using UILib.Export;

namespace UILib
{
    public class XUIButton : MonoBehaviour, IXUIButton
    {
        private ButtonClickEventHandler m_ClickEventHandler = null;

        public void RegisterClickEventHandler(ButtonClickEventHandler eventHandler)
        {
            // Each registration replaces the last, so only the newest handler fires.
            m_ClickEventHandler = eventHandler;
        }

        /// <summary>
        /// Sent by the UI when the button is tapped.
        /// </summary>
        private void OnClick()
        {
            // A tap before any handler is registered does nothing.
            if (null != m_ClickEventHandler)
            {
                m_ClickEventHandler(this);
            }
        }
    }

    public class XUILabel : MonoBehaviour, IXUILabel
    {
        /// <summary>
        /// Starts empty, so GetText before any SetText returns an empty string.
        /// </summary>
        private string m_strText = "";

        public void SetText(string strText)
        {
            m_strText = strText;
        }

        public string GetText()
        {
            return m_strText;
        }
    }

    public class XUISprite : MonoBehaviour, IXUISprite
    {
    }
}
