using UnityEngine;
using UILib.Export;

namespace Client.UI.UICommon
{
    /// <summary>
    /// Base of the generated dialog behaviours, which bind their widgets in Init.
    /// </summary>
    public class DlgBehaviourBase : MonoBehaviour
    {
        public virtual void Init()
        {
        }

        /// <summary>
        /// The widget at the path under the dialog, or null when there is none.
        /// </summary>
        public IXUIObject GetUIObject(string strPath)
        {
            Transform node = transform.Find(strPath);
            if (null == node)
            {
                return null;
            }
            return node.GetComponent<IXUIObject>();
        }
    }
}
