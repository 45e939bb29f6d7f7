/*
 * Makes a stand-alone widget for a UILib interface type: a new GameObject named after T gets
 * XUIButton for IXUIButton, XUILabel for IXUILabel, and XUISprite otherwise.
 */
using UnityEngine;

namespace UILib.Export
{
    public class WidgetFactory
    {
        /// <summary>
        /// A detached placeholder widget that implements T.
        /// </summary>
        public static T CreateWidget<T>() where T : class, IXUIObject
        {
            GameObject go = new GameObject(typeof(T).Name);
            if (typeof(T) == typeof(IXUIButton))
            {
                return go.AddComponent<XUIButton>() as T;
            }
            if (typeof(T) == typeof(IXUILabel))
            {
                return go.AddComponent<XUILabel>() as T;
            }
            // Any other T falls through to XUISprite. The as-cast then yields null if XUISprite
            // does not implement that T.
            return go.AddComponent<XUISprite>() as T;
        }
    }
}
