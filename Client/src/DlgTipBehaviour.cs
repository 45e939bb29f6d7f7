/*
 * Binds the tip dialog's title and content labels by their paths under the dialog's object. A
 * label that is not found is logged and replaced by a detached placeholder from WidgetFactory.
 * Either way, both fields are set when Init returns, so DlgTip.ShowUIDlg can call SetText on them.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DataTable;
using Client.UI.UICommon;
using UILib.Export;

public class DlgTipBehaviour : DlgBehaviourBase
{
	public override void Init()
	{
		base.Init();

		m_Label_Title = this.GetUIObject("Anchor_Tip/Label_Title") as IXUILabel;
		if (null == m_Label_Title)
		{
			Debug.Log("Anchor_Tip/Label_Title is null!");
			m_Label_Title = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Label_Content = this.GetUIObject("Anchor_Tip/Label_Content") as IXUILabel;
		if (null == m_Label_Content)
		{
			Debug.Log("Anchor_Tip/Label_Content is null!");
			m_Label_Content = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}
	}	//end Init

	//components
	public IXUILabel m_Label_Title = null;
	public IXUILabel m_Label_Content = null;
} //end DlgTipBehaviour
