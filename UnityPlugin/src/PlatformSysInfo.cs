/*
 * Keeps the build configuration, bundle identifier and bundle version in static fields.
 * GetSysInfos fills them, reading the identifier and version through the PluginTool singleton, and
 * the setters can overwrite any of them afterwards.
 */
using System;

/// <summary>
/// 手机平台的相关信息.
/// </summary>
public class PlatformSysInfo
{
    private static string _buildConfiguration;

    private static string _bundleIdentifier;

    private static string _bundleVersion;

    private const string _platformUnknownInfo = "Platform_Fix_Error";

    /// <summary>
    /// Returns the first character of the configuration, so "release" gives 'r'; a null or empty
    /// configuration gives 'E' instead of failing on index 0.
    /// </summary>
    public static char GetBuildConfCode()
    {
        if (String.IsNullOrEmpty(_buildConfiguration))
        {
            return 'E';
        }
        
        return _buildConfiguration[0];
    }

    public static String GetBuildConfiguration()
    {
        return _buildConfiguration;
    }

    public static string GetBundleIdentifier()
    {
        return _bundleIdentifier;
    }

    public static String GetBundleVersion()
    {
        return _bundleVersion;
    }

    public static void GetSysInfos()
    {
        {
            _buildConfiguration = "release";
        }

        {
            // PluginTool returns string.Empty until its Init has stored an implementation, so run
            // that Init before this method to get real values.
            _bundleIdentifier = UnityPlugin.Export.PluginTool.Singleton.GetBundleId();
			UnityPlugin.Logger.Debug("_bundleIdentifier:"+_bundleIdentifier);
        }
        
        {
            _bundleVersion = UnityPlugin.Export.PluginTool.Singleton.GetBundleVersion();
			UnityPlugin.Logger.Debug("_bundleVersion:"+_bundleVersion);
        }
    }

    public static void SetBuildConfiguration(String bc)
    {
        _buildConfiguration = bc;
    }

    public static void SetBundleIdentifier(String bi)
    {
        _bundleIdentifier = bi;
    }

    public static void SetBundleVersion(String bv)
    {
        _bundleVersion = bv;
    }
}
