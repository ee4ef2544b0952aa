/*
 * Lazily builds one shared T for each closed generic type on the first read of Instance, and every
 * later read returns that same object.
 */
using System;

public class Singleton<T> where T : new() {
    private static T instance;
    private static Object _lock = new Object();

    public static T Instance
    {
        get
        {
            if (null == instance)
            {
                lock (_lock)
                {
                    // This check is repeated inside the lock so that two threads passing the first
                    // check together still create only one T.
                    if(null == instance)
                    {
                        instance = new T();
                    }
                }
            }

            return instance;
        }
    }
}
