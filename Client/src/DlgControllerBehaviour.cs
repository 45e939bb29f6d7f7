/*
 * The controller dialog's behaviour binds no widgets, so Init only runs the base's empty Init.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DataTable;
using Client.UI.UICommon;
using UILib.Export;

public class DlgControllerBehaviour : DlgBehaviourBase
{
	public override void Init()
	{
		base.Init();
	}	//end Init

	//components
} //end DlgControllerBehaviour
