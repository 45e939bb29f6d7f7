/*
 * Binds the buy-energy dialog's widgets, all found by path beneath the Anchor_BuyEnergy node. Init
 * runs the base initialization first. It then resolves five widgets and stores each in a public
 * field: the watch-ad button, the buy button, the price label inside it, a gold label under an
 * animation node, and the close button. A widget that cannot be resolved is logged and replaced by
 * one created through WidgetFactory, so Init carries on past it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DataTable;
using Client.UI.UICommon;
using UILib.Export;

public class DlgBuyEnergyBehaviour : DlgBehaviourBase
{
	public override void Init()
	{
		base.Init();

		// The as cast yields null in two cases: when the path finds nothing, and when the object
		// found is not an IXUIButton. Both cases take the fallback branch.
		m_Button_WatchAd = this.GetUIObject("Anchor_BuyEnergy/Button_WatchAd") as IXUIButton;
		if (null == m_Button_WatchAd)
		{
			Debug.Log("Anchor_BuyEnergy/Button_WatchAd is null!");
			m_Button_WatchAd = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Button_BuyEnergy = this.GetUIObject("Anchor_BuyEnergy/Button_BuyEnergy") as IXUIButton;
		if (null == m_Button_BuyEnergy)
		{
			Debug.Log("Anchor_BuyEnergy/Button_BuyEnergy is null!");
			m_Button_BuyEnergy = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Label_Price = this.GetUIObject("Anchor_BuyEnergy/Button_BuyEnergy/Label_Price") as IXUILabel;
		if (null == m_Label_Price)
		{
			Debug.Log("Anchor_BuyEnergy/Button_BuyEnergy/Label_Price is null!");
			m_Label_Price = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Lab_SubGold = this.GetUIObject("Anchor_BuyEnergy/Button_BuyEnergy/Ani_SubGold/Lab_SubGold") as IXUILabel;
		if (null == m_Lab_SubGold)
		{
			Debug.Log("Anchor_BuyEnergy/Button_BuyEnergy/Ani_SubGold/Lab_SubGold is null!");
			m_Lab_SubGold = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Button_Close = this.GetUIObject("Anchor_BuyEnergy/Button_Close") as IXUIButton;
		if (null == m_Button_Close)
		{
			Debug.Log("Anchor_BuyEnergy/Button_Close is null!");
			m_Button_Close = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}
	}	//end Init

	//components
	public IXUIButton m_Button_WatchAd = null;
	/// <summary>
	/// These fields start null and are assigned only in Init, so they should be read only after
	/// Init has run.
	/// </summary>
	public IXUIButton m_Button_BuyEnergy = null;
	public IXUILabel m_Label_Price = null;
	public IXUILabel m_Lab_SubGold = null;
	public IXUIButton m_Button_Close = null;
} //end DlgBuyEnergyBehaviour
