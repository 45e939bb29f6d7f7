/*
 * Logs messages through one static class. After Init stores an IXLog sink, Debug, Error and Fatal
 * go to it; while the sink is null, messages go to the Unity console, with both Error and Fatal
 * written through Debug.LogError.
 */
using UnityEngine;

namespace UnityPlugin
{
    class Logger
    {
        /// <summary>
        /// Shared by every caller; replaced by each Init call, including with null.
        /// </summary>
        static Utility.Export.IXLog s_log = null;

        public static void Init(Utility.Export.IXLog log)
        {
            s_log = log;
        }

        public static void Debug(object message)
        {
            if (s_log != null)
            {
                s_log.Debug(message);
            }
            else
            {
                UnityEngine.Debug.Log(message);
            }
        }

        public static void Error(object message)
        {
            if (s_log != null)
            {
                s_log.Error(message);
            }
            else
            {
                UnityEngine.Debug.LogError(message);
            }

        }

        public static void Fatal(object message)
        {
            if (s_log != null)
            {
                s_log.Fatal(message);
            }
            else
            {
                UnityEngine.Debug.LogError(message);
            }
        }
    }
}
