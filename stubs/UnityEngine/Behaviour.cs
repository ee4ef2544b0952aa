// Stand-in for the Unity engine: Behaviour (enabled, with OnEnable/OnDisable for scripts).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && m_gameObject != null && m_gameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        EngineLoop.Enable(mb);
                    }
                    else
                    {
                        EngineLoop.Disable(mb, false);
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; }
        }
    }
}
