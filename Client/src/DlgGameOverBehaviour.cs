using UnityEngine;
using UnityEngine.EventSystems;
using DataTable;
using Client.UI.UICommon;
using UILib.Export;

public class DlgGameOverBehaviour : DlgBehaviourBase
{
	/// <summary>
	/// Binds no widgets of its own, so Init runs only the base setup.
	/// </summary>
	public override void Init()
	{
		base.Init();
	}	//end Init

	//components
} //end DlgGameOverBehaviour
