namespace Common
{
    /// <summary>
    /// One instance per type, made on first use.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T s_singleton = null;

        public static T singleton
        {
            get
            {
                if (null == s_singleton)
                {
                    s_singleton = new T();
                }
                return s_singleton;
            }
        }
    }
}
