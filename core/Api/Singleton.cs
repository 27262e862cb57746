namespace Taldetec.Api
{
    using System;

    /// <summary>
    /// Base of the managers that exist once per process. Inst creates the instance on first use
    /// and then calls its ISingletonInit.InitInstance once; the instance is published before that
    /// call, so an InitInstance that reaches Inst again gets the same object.
    /// </summary>
    public abstract class Singleton<T> where T : class
    {
        #region fields
        private static readonly object _lock = new object();
        private static T _inst;
        private static volatile bool _ready;
        #endregion

        #region properties
        public static T Inst
        {
            get
            {
                // Other threads wait on the lock until InitInstance has run; the creating thread
                // itself re-enters the lock and gets the published instance.
                if (!_ready)
                {
                    lock (_lock)
                    {
                        if (_inst == null)
                        {
                            T inst = (T)Activator.CreateInstance(typeof(T), true);
                            _inst = inst;

                            ISingletonInit init = inst as ISingletonInit;
                            if (init != null)
                            {
                                init.InitInstance();
                            }
                            _ready = true;
                        }
                    }
                }
                return _inst;
            }
        }
        #endregion
    }
}
