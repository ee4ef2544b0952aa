/*
 * A Lua callback bound to a UI event under an integer handle, so Lua can later remove exactly that
 * listener again by its handle.
 */
using UnityEngine.Events;

namespace BRASABEX.UI
{
    /// <summary>
    /// Shared by every subclass, open and generic alike, so successive handles from GenNewFuncIndex
    /// differ across all listener types.
    /// </summary>
    public abstract class UnityActionDataBase
    {
        private static int s_FuncIndex = 0;

        /// <summary>
        /// Pre-increments the shared counter, so the first handle is 1 and each later call returns
        /// the next number: 2, 3 and so on.
        /// </summary>
        public int GenNewFuncIndex()
        {
            return ++s_FuncIndex;
        }

        /// <summary>
        /// Lets code that holds only the base type detach a listener without knowing its argument
        /// type.
        /// </summary>
        public abstract void UnregistAction();
    }

    public class UnityActionData : UnityActionDataBase
    {
        private UnityEvent m_Event;
        private UnityAction m_Action;

        /// <summary>
        /// The ref parameters are only read. Nothing is attached until RegistAction.
        /// </summary>
        public UnityActionData(ref UnityEvent objEvent, ref UnityAction action)
        {
            m_Event = objEvent;
            m_Action = action;
        }

        public void RegistAction()
        {
            m_Event.AddListener(m_Action);
        }

        /// <summary>
        /// Removes the same delegate instance that RegistAction added, which is why the action is
        /// kept in a field.
        /// </summary>
        public override void UnregistAction()
        {
            m_Event.RemoveListener(m_Action);
        }
    }

    public class UnityActionData<T> : UnityActionDataBase
    {
        private UnityEvent<T> m_Event;
        private UnityAction<T> m_Action;

        public UnityActionData(ref UnityEvent<T> objEvent, ref UnityAction<T> action)
        {
            m_Event = objEvent;
            m_Action = action;
        }

        public void RegistAction()
        {
            m_Event.AddListener(m_Action);
        }

        public override void UnregistAction()
        {
            m_Event.RemoveListener(m_Action);
        }
    }
}
