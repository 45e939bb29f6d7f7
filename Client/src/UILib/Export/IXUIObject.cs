namespace UILib.Export
{
    public delegate void ButtonClickEventHandler(IXUIButton button);

    /// <summary>
    /// A widget of a dialog, found under its path by DlgBehaviourBase.GetUIObject.
    /// </summary>
    public interface IXUIObject
    {
    }

    public interface IXUIButton : IXUIObject
    {
        void RegisterClickEventHandler(ButtonClickEventHandler eventHandler);
    }

    public interface IXUILabel : IXUIObject
    {
        void SetText(string strText);
        string GetText();
    }

    public interface IXUISprite : IXUIObject
    {
    }
}
