namespace Utility.Export
{
    /// <summary>
    /// External log that the plugin's caller hands in through PluginTool.SetLog.
    /// </summary>
    public interface IXLog
    {
        void Debug(object message);
        void Error(object message);
        void Fatal(object message);
    }
}
