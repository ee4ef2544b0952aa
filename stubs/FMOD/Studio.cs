// Stand-in for the FMOD Studio legacy Unity integration: Studio System, EventInstance and their enums and structs.
using System.Collections.Generic;
using UnityEngine;

namespace FMOD.Studio
{
    public enum STOP_MODE
    {
        ALLOWFADEOUT,
        IMMEDIATE
    }

    public enum PLAYBACK_STATE
    {
        PLAYING,
        SUSTAINING,
        STOPPED,
        STARTING,
        STOPPING
    }

    public struct ATTRIBUTES_3D
    {
        public Vector3 position;
        public Vector3 velocity;
        public Vector3 forward;
        public Vector3 up;
    }

    public static class UnityUtil
    {
        public static ATTRIBUTES_3D to3DAttributes(Vector3 pos)
        {
            ATTRIBUTES_3D attributes = new ATTRIBUTES_3D();
            attributes.position = pos;
            attributes.forward = new Vector3(0f, 0f, 1f);
            attributes.up = new Vector3(0f, 1f, 0f);
            return attributes;
        }
    }

    public class System
    {
        private readonly FMOD.System m_lowLevel = new FMOD.System();

        public RESULT getLowLevelSystem(out FMOD.System system)
        {
            system = m_lowLevel;
            return RESULT.OK;
        }
    }

    public class EventInstance
    {
        private readonly Dictionary<string, float> m_parameters = new Dictionary<string, float>();
        private PLAYBACK_STATE m_state = PLAYBACK_STATE.STOPPED;
        private float m_volume = 1f;

        public EventInstance(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
        public bool Paused { get; private set; }
        public bool Released { get; private set; }
        public ATTRIBUTES_3D Attributes { get; private set; }
        public IDictionary<string, float> Parameters { get { return m_parameters; } }

        public RESULT start()
        {
            if (Released && m_state == PLAYBACK_STATE.STOPPED)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            m_state = PLAYBACK_STATE.PLAYING;
            return RESULT.OK;
        }

        public RESULT stop(STOP_MODE mode)
        {
            m_state = PLAYBACK_STATE.STOPPED;
            return RESULT.OK;
        }

        public RESULT release()
        {
            Released = true;
            return RESULT.OK;
        }

        public RESULT setPaused(bool paused)
        {
            Paused = paused;
            return RESULT.OK;
        }

        public RESULT getVolume(out float volume)
        {
            volume = m_volume;
            return RESULT.OK;
        }

        public RESULT setVolume(float volume)
        {
            m_volume = volume;
            return RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = m_state;
            return RESULT.OK;
        }

        public RESULT set3DAttributes(ATTRIBUTES_3D attributes)
        {
            Attributes = attributes;
            return RESULT.OK;
        }

        public RESULT setParameterValue(string name, float value)
        {
            m_parameters[name] = value;
            return RESULT.OK;
        }
    }
}
