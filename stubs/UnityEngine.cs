// Stand-in for the Unity engine (UnityEngine): only the members this project calls, so its code
// runs outside the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's console: both kinds of message go to the process console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
