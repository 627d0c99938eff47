/*
 * Holds one process-wide Logger behind a lazily created singleton, so every caller of Instance
 * shares the same Log, which the private constructor builds once.
 */
using Logger;

namespace PinPadEMV.Class
{
    public sealed class GlobalData
    {
        private static volatile GlobalData m_instance;

        private static readonly object m_obj = new object();

        /// <summary>
        /// نمونه منحصربفرد
        /// </summary>
        public static GlobalData Instance
        {
            get
            {
                // This is the fast path without locking once the instance exists; volatile on the
                // field makes this read see a fully constructed object.
                if (m_instance != null)
                    return m_instance;
                lock (m_obj)
                {
                    if (m_instance == null)
                    {
                        m_instance = new GlobalData();
                    }
                }
                return m_instance;
            }
        }

        /// <summary>
        /// نمونه لاگ
        /// </summary>
        public Logger.Logger Log { get; private set; }

        private GlobalData()
        {
            Log = new Logger.Logger();
        }
    }
}
