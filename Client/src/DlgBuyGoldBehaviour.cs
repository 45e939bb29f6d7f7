/*
 * Binds the buy-gold dialog's widgets beneath the Anchor_BuyGold node. These are a free-with-ad
 * button with its background sprite, ad logo, caption, countdown and watch-count labels, then five
 * purchase buttons each holding a price label, then a close button. Init runs the base
 * initialization, then handles each widget the same way: it looks up the path and casts the result
 * to the expected interface. If that yields null, it logs the path and assigns a widget created
 * through WidgetFactory instead. All results are kept in public fields that stay null until Init
 * runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DataTable;
using Client.UI.UICommon;
using UILib.Export;

public class DlgBuyGoldBehaviour : DlgBehaviourBase
{
	/// <summary>
	/// The lookups do not depend on one another, because each uses its full path from
	/// Anchor_BuyGold. A failed lookup affects only its own field, and the ones after it still run.
	/// </summary>
	public override void Init()
	{
		base.Init();

		// The clickable ad control is Button_GetItForFree, one level below Button_WatchAd. The
		// sprites and three of the labels that follow are its children.
		m_Button_GetItForFree = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree") as IXUIButton;
		if (null == m_Button_GetItForFree)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree is null!");
			m_Button_GetItForFree = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		// Sprite lookups follow the same pattern with IXUISprite. A node that exists but is not a
		// sprite is therefore treated like a missing one and falls back.
		m_Sprite_WatchAdButtonBg = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Sprite_WatchAdButtonBg") as IXUISprite;
		if (null == m_Sprite_WatchAdButtonBg)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Sprite_WatchAdButtonBg is null!");
			m_Sprite_WatchAdButtonBg = UILib.Export.WidgetFactory.CreateWidget<IXUISprite>();
		}

		m_SpriteAdLogo = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/SpriteAdLogo") as IXUISprite;
		if (null == m_SpriteAdLogo)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/SpriteAdLogo is null!");
			m_SpriteAdLogo = UILib.Export.WidgetFactory.CreateWidget<IXUISprite>();
		}

		m_Label_GetWithAd = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Label_GetWithAd") as IXUILabel;
		if (null == m_Label_GetWithAd)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Label_GetWithAd is null!");
			m_Label_GetWithAd = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Label_Countdown = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Label_Countdown") as IXUILabel;
		if (null == m_Label_Countdown)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Button_GetItForFree/Label_Countdown is null!");
			m_Label_Countdown = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		// Label_WatchTimes hangs directly under Button_WatchAd, beside the free button rather than
		// inside it like the other ad labels.
		m_Label_WatchTimes = this.GetUIObject("Anchor_BuyGold/Button_WatchAd/Label_WatchTimes") as IXUILabel;
		if (null == m_Label_WatchTimes)
		{
			Debug.Log("Anchor_BuyGold/Button_WatchAd/Label_WatchTimes is null!");
			m_Label_WatchTimes = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		// Purchase slots 1 to 5 repeat one shape: Button_BuyN/Button_PriceN for the button, and
		// that path plus /Label_PriceN for its price label. For example, slot 3 resolves
		// Anchor_BuyGold/Button_Buy3/Button_Price3 and then
		// Anchor_BuyGold/Button_Buy3/Button_Price3/Label_Price3. Adding a slot means adding a
		// field pair and a matching pair of lookups.
		m_Button_Price1 = this.GetUIObject("Anchor_BuyGold/Button_Buy1/Button_Price1") as IXUIButton;
		if (null == m_Button_Price1)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy1/Button_Price1 is null!");
			m_Button_Price1 = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		// Each price label is looked up beneath its own button, so the button and label paths of
		// one slot have to be renamed together.
		m_Label_Price1 = this.GetUIObject("Anchor_BuyGold/Button_Buy1/Button_Price1/Label_Price1") as IXUILabel;
		if (null == m_Label_Price1)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy1/Button_Price1/Label_Price1 is null!");
			m_Label_Price1 = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Button_Price2 = this.GetUIObject("Anchor_BuyGold/Button_Buy2/Button_Price2") as IXUIButton;
		if (null == m_Button_Price2)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy2/Button_Price2 is null!");
			m_Button_Price2 = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Label_Price2 = this.GetUIObject("Anchor_BuyGold/Button_Buy2/Button_Price2/Label_Price2") as IXUILabel;
		if (null == m_Label_Price2)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy2/Button_Price2/Label_Price2 is null!");
			m_Label_Price2 = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Button_Price3 = this.GetUIObject("Anchor_BuyGold/Button_Buy3/Button_Price3") as IXUIButton;
		if (null == m_Button_Price3)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy3/Button_Price3 is null!");
			m_Button_Price3 = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Label_Price3 = this.GetUIObject("Anchor_BuyGold/Button_Buy3/Button_Price3/Label_Price3") as IXUILabel;
		if (null == m_Label_Price3)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy3/Button_Price3/Label_Price3 is null!");
			m_Label_Price3 = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Button_Price4 = this.GetUIObject("Anchor_BuyGold/Button_Buy4/Button_Price4") as IXUIButton;
		if (null == m_Button_Price4)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy4/Button_Price4 is null!");
			m_Button_Price4 = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Label_Price4 = this.GetUIObject("Anchor_BuyGold/Button_Buy4/Button_Price4/Label_Price4") as IXUILabel;
		if (null == m_Label_Price4)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy4/Button_Price4/Label_Price4 is null!");
			m_Label_Price4 = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		m_Button_Price5 = this.GetUIObject("Anchor_BuyGold/Button_Buy5/Button_Price5") as IXUIButton;
		if (null == m_Button_Price5)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy5/Button_Price5 is null!");
			m_Button_Price5 = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}

		m_Label_Price5 = this.GetUIObject("Anchor_BuyGold/Button_Buy5/Button_Price5/Label_Price5") as IXUILabel;
		if (null == m_Label_Price5)
		{
			Debug.Log("Anchor_BuyGold/Button_Buy5/Button_Price5/Label_Price5 is null!");
			m_Label_Price5 = UILib.Export.WidgetFactory.CreateWidget<IXUILabel>();
		}

		// The close button is resolved last and sits directly under the anchor, outside the ad and
		// purchase groups.
		m_Button_Close = this.GetUIObject("Anchor_BuyGold/Button_Close") as IXUIButton;
		if (null == m_Button_Close)
		{
			Debug.Log("Anchor_BuyGold/Button_Close is null!");
			m_Button_Close = UILib.Export.WidgetFactory.CreateWidget<IXUIButton>();
		}
	}	//end Init

	//components
	public IXUIButton m_Button_GetItForFree = null;
	public IXUISprite m_Sprite_WatchAdButtonBg = null;
	public IXUISprite m_SpriteAdLogo = null;
	public IXUILabel m_Label_GetWithAd = null;
	public IXUILabel m_Label_Countdown = null;
	public IXUILabel m_Label_WatchTimes = null;
	/// <summary>
	/// Each button field is followed by the price label inside it, in slot order from 1 to 5,
	/// matching the order of the lookups in Init.
	/// </summary>
	public IXUIButton m_Button_Price1 = null;
	public IXUILabel m_Label_Price1 = null;
	public IXUIButton m_Button_Price2 = null;
	public IXUILabel m_Label_Price2 = null;
	public IXUIButton m_Button_Price3 = null;
	public IXUILabel m_Label_Price3 = null;
	public IXUIButton m_Button_Price4 = null;
	public IXUILabel m_Label_Price4 = null;
	public IXUIButton m_Button_Price5 = null;
	public IXUILabel m_Label_Price5 = null;
	public IXUIButton m_Button_Close = null;
} //end DlgBuyGoldBehaviour
