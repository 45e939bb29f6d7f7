using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// A dialog: its GameObject and behaviour are set up on the first show.
    /// </summary>
    public class DlgBase<TDlgClass, TUIBehaviour> : global::Common.Singleton<TDlgClass>
        where TDlgClass : class, new()
        where TUIBehaviour : DlgBehaviourBase, new()
    {
        private bool m_bVisible = false;

        public TUIBehaviour uiBehaviour { get; private set; }

        public void SetVisible(bool bVisible)
        {
            if (bVisible && null == uiBehaviour)
            {
                // The dialog's object from the scene when it is there, else a new empty one.
                string strName = typeof(TDlgClass).Name;
                GameObject go = GameObject.Find(strName) ?? new GameObject(strName);
                uiBehaviour = go.AddComponent<TUIBehaviour>();
                uiBehaviour.Init();
                RegisterEvent();
            }

            m_bVisible = bVisible;
            if (bVisible)
            {
                OnShow();
            }
        }

        public bool IsVisible()
        {
            return m_bVisible;
        }

        protected virtual void RegisterEvent()
        {
        }

        protected virtual void OnShow()
        {
        }
    }
}
