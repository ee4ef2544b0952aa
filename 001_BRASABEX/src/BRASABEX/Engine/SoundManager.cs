/*
 * Plays background music and sound effects through FMOD Studio event instances, and keeps each
 * effect's handle in a fixed 30-slot circular list so that volume changes, stop-all and the
 * playing cap can reach them. Every sound starts through PlaySound, which checks the saved effect
 * switch and the recording flag before it creates, places and starts an instance. One-shot effects
 * then go through PlayOneShotWithMaxSameEventLimit, which frees stopped slots or cuts off the
 * oldest sound when the list is full. Music has its own single instance, which the settings switch
 * and the recording flag pause and resume. The static Unity_ methods forward to the single
 * instance and only work once Start has set Inst.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

namespace BRASABEX.Engine
{
    /// <summary>
    /// Tracked effects sit in m_PlayingEvent as a ring: the live entries are the
    /// m_PlayingEventCount slots that begin at m_PlayingEventStart and wrap modulo
    /// MAX_PLAYING_EVENT_COUNT. For example, start 28 and count 4 means slots 28, 29, 0 and 1.
    /// </summary>
    [XLua.ReflectionUse]
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Start and cleared in OnDestroy, so the static Unity_ entry points throw if they
        /// are called before Start or after destruction.
        /// </summary>
        public static SoundManager Inst;
        // FMOD声音相关
        // 背景音乐事件名称
        private string m_BGMusicName;
        // 背景音乐事件实体
        private FMOD.Studio.EventInstance m_BGMusicEvent;
        // 背景音乐则音量
        private float m_BGMusicVolume = 0.5f;
        // 音效音乐则音量
        private float m_SoundEventVolume = 0.5f;
        // 正在录音或正在说话
        private bool isRecordingOrSpeaking = false;

        // 播放中声音实体列表的最大数量
        private const int MAX_PLAYING_EVENT_COUNT = 30;
        // 同事件声音播放音效的最大数量
        private const int MAX_SAME_EVENT_COUNT = 5;
        // 所播放的音效列表
        private EventData[] m_PlayingEvent = new EventData[MAX_PLAYING_EVENT_COUNT];
        // 播放中声音实体列表的起始下标
        private int m_PlayingEventStart = 0;
        // 播放中声音实体列表的数量
        private int m_PlayingEventCount = 0;

        //是否打开背景声音(设置界面控制)
        public bool EnableBGSound
        {
            get
            {
                // The switches are not cached here; each read and write goes to the client's saved
                // local data.
                return CAppClient.Inst.GetLocalData().BGMusicOn;
            }
            set
            {
                bool lastValue = CAppClient.Inst.GetLocalData().BGMusicOn;
                // The write and the pause change happen only when the value really changes, so
                // setting the same value twice does nothing.
                if (lastValue != value)
                {
                    CAppClient.Inst.GetLocalData().BGMusicOn = value;

                    if (m_BGMusicEvent != null)
                    {
                        // Switching music off pauses the current instance instead of stopping it,
                        // so switching it back on resumes at the same point.
                        m_BGMusicEvent.setPaused(!value);
                    }
                }
            }
        }

        //是否打开音效(设置界面控制)
        public bool EnableEventSound
        {
            get
            {
                return CAppClient.Inst.GetLocalData().SoundOn;
            }
            set
            {
                bool lastValue = CAppClient.Inst.GetLocalData().SoundOn;
                if (lastValue != value)
                {
                    CAppClient.Inst.GetLocalData().SoundOn = value;
                }
            }
        }

        //朗读UNO数字开关
        public bool EnableVoiceUNO
        {
            get
            {
                return CAppClient.Inst.GetLocalData().VoiceUNO;
            }
            set
            {
                bool lastValue = CAppClient.Inst.GetLocalData().VoiceUNO;
                if (lastValue != value)
                {
                    CAppClient.Inst.GetLocalData().VoiceUNO = value;
                }
            }
        }
        void Start()
        {
            Utilities.CheckMultipleInst(Inst);
            // Inst is assigned before the switches are applied, so the setters run against this
            // instance.
            Inst = this;
            // 处理开关音乐
            EnableBGSound = CAppClient.Inst.GetLocalData().m_BGMusicOn;
            EnableEventSound = CAppClient.Inst.GetLocalData().m_SoundOn;
        }

        void OnDestroy()
        {
            Inst = null;
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Clearing the set every frame limits Unity_PlayerSound to one play of each path per
            // frame.
            _soundEvents.Clear();
        }

        /// <summary>
        /// 调整背景音量
        /// </summary>
        public void SetBGVolume(float volume)
        {
            m_BGMusicVolume = volume;
            // The stored value also becomes the start volume of any music started later.
            UpdateBGMusicVolume(m_BGMusicVolume);
        }

        /// <summary>
        /// 调整音效声量
        /// </summary>
        public void SetSoundVolume(float volume)
        {
            m_SoundEventVolume = volume;
            UpdateSoundVolume(m_SoundEventVolume);
        }

        /// <summary>
        /// 停止背景音乐
        /// </summary>
        public void StopBGMusic()
        {
            // The instance is released through StopSound and both fields are cleared, so the next
            // StartBGMusic call with any path starts fresh.
            if (m_BGMusicEvent != null)
            {
                StopSound(m_BGMusicEvent);
                m_BGMusicEvent = null;
                m_BGMusicName = null;
            }
        }

        /// <summary>
        /// 启动一段背景音乐
        /// </summary>
        /// <param name="musicPath">音乐事件路径</param>
        public void StartBGMusic(string musicPath)
        {
            // Asking for the track that is already playing does nothing, so it does not restart
            // from the beginning.
            if (musicPath != m_BGMusicName)
            {
                StopBGMusic();
                // PlaySound is called with isBGMusic true, so neither the effect switch nor the
                // recording flag blocks music; it starts paused while recording.
                m_BGMusicEvent = PlaySound(musicPath, Vector3.zero, m_BGMusicVolume, null, true);
                // The name is stored even when PlaySound returned null, so a later call with the
                // same path is skipped by the check above.
                m_BGMusicName = musicPath;
                if (m_BGMusicEvent != null)
                {
                    // 如果没有开启播放背景音乐, 则处理暂停状态
                    if (!EnableBGSound || isRecordingOrSpeaking)
                    {
                        // The instance is created and started but held paused, so turning the
                        // setting on later resumes it through EnableBGSound.
                        m_BGMusicEvent.setPaused(true);
                    }
                }
            }
        }

        private FMOD.RESULT GetLowLevelSystem(out FMOD.System sys)
        {
            FMOD.RESULT ret = FMOD_StudioSystem.instance.System.getLowLevelSystem(out sys);
            return ret;
        }

        private FMOD.RESULT GetMasterChannelGroup(out FMOD.ChannelGroup cg)
        {
            FMOD.System sys;
            // A failed lookup of the low-level system is reported as ERR_BADCOMMAND with a null
            // group, and the caller must check the result before it uses cg.
            if (GetLowLevelSystem(out sys) != FMOD.RESULT.OK)
            {
                cg = null;
                return FMOD.RESULT.ERR_BADCOMMAND;
            }

            FMOD.RESULT ret = sys.getMasterChannelGroup(out cg);
            return ret;
        }

        /// <summary>
        /// 处理录音时的划动等声音与背景音效问题
        /// </summary>
        public bool IsRecordingOrSpeaking
        {
            get { return isRecordingOrSpeaking; }
            set
            {
                // The flag is stored even when music is switched off; PlaySound and the one-shot
                // path read it to refuse new sounds while it is set.
                isRecordingOrSpeaking = value;
                // While music is switched off, the pause state is left alone, so ending a
                // recording does not resume music the player turned off.
                if (EnableBGSound)
                {
                    if (isRecordingOrSpeaking)
                    {
                        if (m_BGMusicEvent != null)
                        {
                            m_BGMusicEvent.setPaused(true);
                        }
                    }
                    else
                    {
                        if (m_BGMusicEvent != null)
                        {
                            m_BGMusicEvent.setPaused(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新背景音乐音量
        /// </summary>
        private void UpdateBGMusicVolume(float bgMusicVolume)
        {
            UpdateVolume(m_BGMusicEvent, bgMusicVolume);
        }

        /// <summary>
        /// 更新音效音量
        /// </summary>
        private void UpdateSoundVolume(float soundVolume)
        {
            for (int i = 0; i < m_PlayingEventCount; i += 1)
            {
                // The index wraps around the ring; with start 29 and i 2 it gives slot 1.
                int eventIndex = (m_PlayingEventStart + i) % MAX_PLAYING_EVENT_COUNT;
                EventData data = m_PlayingEvent[eventIndex];
                UpdateVolume(data.inst, soundVolume);
            }
        }

        /// <summary>
        /// 更新某个声音的音量
        /// </summary>
        private void UpdateVolume(FMOD.Studio.EventInstance e, float volume)
        {
            if (e != null)
            {
                float oldVolume = 0.0f;
                e.getVolume(out oldVolume);

                // The current volume is read first so that a change smaller than 0.000001 makes no
                // set call.
                if (Mathf.Abs(oldVolume - volume) > 0.000001f)
                {
                    e.setVolume(volume);
                }
            }
        }

        /// <summary>
        /// 停止所有产生过的音效
        /// </summary>
        private void StopAllEvent()
        {
            for (int i = 0; i < m_PlayingEventCount; i += 1)
            {
                int eventIndex = (m_PlayingEventStart + i) % MAX_PLAYING_EVENT_COUNT;
                EventData data = m_PlayingEvent[eventIndex];
                // Each sound is stopped at once with no fade, and both its handle and its slot are
                // freed; the start and count are then reset to an empty ring.
                data.inst.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
                data.inst.release();
                m_PlayingEvent[eventIndex].Reset();
            }

            // Reset
            m_PlayingEventCount = m_PlayingEventStart = 0;
        }

        /// <summary>
        /// 产生一次性音效
        /// </summary>
        /// <param name="eventName">路径</param>
        /// <param name="position">位置</param>
        /// <param name="parameters">参数</param>
        public FMOD.Studio.EventInstance PlayOneShot(string eventName, Vector3 position, Dictionary<string, float> parameters = null)
        {
            return PlayOneShotWithMaxSameEventLimit(eventName, MAX_SAME_EVENT_COUNT, position, parameters);
        }

        /// <summary>
        /// 产生一次性音效,保护已知播放声音个数
        /// </summary>
        public FMOD.Studio.EventInstance PlayOneShotWithMaxSameEventLimit(string eventName, int maxSameEvenCount, Vector3 position, Dictionary<string, float> parameters = null)
        {
            // The same-name limit below is checked only when the ring is full; with fewer than 30
            // tracked effects, any number of the same event may play.
            if (EnableEventSound)
            {
                if (isRecordingOrSpeaking)
                {
                    return null;
                }
                // 处理声音,控制播放最大个数与相同播放最大个数
                if (m_PlayingEventCount >= MAX_PLAYING_EVENT_COUNT)
                {
                    // The pass walks all 30 slots from start, releases the sounds that have
                    // finished and moves each live sound back by the number of finished sounds
                    // seen so far, closing the gaps. For example, with start 0 and slots 2 and 5
                    // finished, slots 3 and 4 move to 2 and 3 and slot 6 moves to 4.
                    int stopedCount = 0; // 不需要重新排序的个数
                    int sameCount = 0;
                    for (int i = 0; i < MAX_PLAYING_EVENT_COUNT; i += 1)
                    {
                        int eventIndex = (m_PlayingEventStart + i) % MAX_PLAYING_EVENT_COUNT;
                        EventData data = m_PlayingEvent[eventIndex];
                        // The slot is cleared before it is inspected, but the local copy in data
                        // still holds the name and handle, because EventData is a struct and is
                        // copied by value.
                        m_PlayingEvent[eventIndex].Reset(); // 立马标示没有播放

                        FMOD.Studio.PLAYBACK_STATE state;
                        data.inst.getPlaybackState(out state);
                        if (state == FMOD.Studio.PLAYBACK_STATE.STOPPED)
                        {
                            data.inst.release(); // 释放实体
                            stopedCount += 1;
                        }
                        else
                        {
                            // i is never less than stopedCount, so the sum stays non-negative and
                            // the modulo gives a valid slot.
                            int checkEventIndex = (m_PlayingEventStart + i - stopedCount) % MAX_PLAYING_EVENT_COUNT;
                            m_PlayingEvent[checkEventIndex] = data;
                            if (data.name == eventName)
                            {
                                sameCount += 1;
                            }
                        }
                    }

                    // 重置计数
                    m_PlayingEventCount -= stopedCount;

                    // The ring is already compacted and the count already lowered at this point,
                    // so returning null leaves the ring in a consistent state.
                    if (sameCount >= maxSameEvenCount)
                    {
                        // 不能播放音效
                        return null;
                    }

                    // If nothing had finished, the oldest sound at start is cut off and start
                    // moves forward by one, which makes room for the new entry.
                    if (stopedCount <= 0)
                    {
                        // 停止第一个声音, 后续不会重新处理m_PlayingEventStart
                        EventData firstData = m_PlayingEvent[m_PlayingEventStart];
                        firstData.inst.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
                        firstData.inst.release();
                        m_PlayingEventStart = (m_PlayingEventStart + 1) % MAX_PLAYING_EVENT_COUNT;
                        m_PlayingEventCount -= 1;
                    }
                }

                // PlaySound checks the switch and the recording flag again and can still return
                // null, for example for an empty event name; in that case nothing is stored.
                FMOD.Studio.EventInstance inst = PlaySound(eventName, position, m_SoundEventVolume, parameters);
                if (inst != null)
                {
                    EventData data;
                    data.name = eventName;
                    data.inst = inst;
                    // The new entry goes right after the last live slot, and the count is then
                    // increased; with start 5 and count 29 it lands in slot 4.
                    m_PlayingEvent[(m_PlayingEventStart + (m_PlayingEventCount++)) % MAX_PLAYING_EVENT_COUNT] = data;
                    return inst;
                }
            }

            return null;
        }

        /// <summary>
        /// 停止一个声音
        /// </summary>
        public void StopSound(FMOD.Studio.EventInstance music)
        {
            if (music != null)
            {
                // ALLOWFADEOUT lets the event play its own fade-out before it ends, and releasing
                // the handle lets FMOD free the instance once it stops.
                music.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
                music.release();
                music = null;
            }
        }

        /// <summary>
        /// 产生一次性音效,可用来播放连续的声音
        /// </summary>
        /// <param name="eventName">路径</param>
        /// <param name="pos">位置</param>
        /// <param name="parameters">参数</param>
        public FMOD.Studio.EventInstance PlaySound(string eventName, Vector3 pos, float volume, Dictionary<string, float> parameters = null, bool isBGMusic = false)
        {
            // Only sounds that are not music are blocked by the effect switch or the recording
            // flag.
            if (!isBGMusic && !EnableEventSound)
            {
                return null;
            }

            if (isRecordingOrSpeaking && !isBGMusic)
            {
                return null;
            }

            FMOD.Studio.EventInstance instance = GetEvent(eventName);
            if (instance != null)
            {
                // The position becomes FMOD 3D attributes, so the sound is heard relative to the
                // listener; Unity_SetListenerPosition moves this object for that.
                FMOD.Studio.ATTRIBUTES_3D atts = FMOD.Studio.UnityUtil.to3DAttributes(pos);
                instance.set3DAttributes(atts);
                instance.setVolume(volume);
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, float> param in parameters)
                    {
                        instance.setParameterValue(param.Key, param.Value);
                    }
                }
                // Volume, position and parameters are all set before start, so the first audio
                // frame already uses them. The instance is returned even to callers that do not
                // track it in the ring.
                instance.start();
            }
            return instance;

        }

        /// <summary>
        /// 获取播放实体
        /// </summary>
        private FMOD.Studio.EventInstance GetEvent(string eventPath)
        {
            FMOD.Studio.EventInstance instance = null;
            // A null or empty path returns null without asking FMOD, and every caller treats that
            // as "nothing played".
            if (!string.IsNullOrEmpty(eventPath))
            {
                instance = FMOD_StudioSystem.instance.GetEvent(eventPath);
            }

            return instance;
        }

        public void SetPlaybackSpeed(float speed)
        {
            FMOD.ChannelGroup cg;

            // Pitch is set on the master channel group, so the speed change applies to every
            // sound, music included. A failure at either step is logged and the method returns
            // without changing anything.
            if (GetMasterChannelGroup(out cg) != FMOD.RESULT.OK)
            {
                Debugger.LogError("[SetPlaybackSpeed]: GetMasterChannelGroup Fail!");
                return;
            }

            if (cg.setPitch(speed) != FMOD.RESULT.OK)
            {
                Debugger.LogError("[SetPlaybackSpeed]: setPitch Fail!");
                return;
            }
        }
        // 播放中声音实体
        struct EventData
        {
            public string name;
            public FMOD.Studio.EventInstance inst;

            /// <summary>
            /// Clearing the handle marks the slot as unused; the instance itself is not stopped or
            /// released here.
            /// </summary>
            public void Reset()
            {
                name = null;
                inst = null;
            }
        }

        /// <summary>
        /// The set is static and holds the paths played through Unity_PlayerSound in the current
        /// frame; Update empties it.
        /// </summary>
        static HashSet<string> _soundEvents = new HashSet<string>();

        public static void Unity_EnableSound(bool benable)
        {
            Inst.EnableEventSound = benable;
        }

        //背景声音音量
        public static void Unity_SetBGVolume(float volume)
        {
            Inst.SetBGVolume(volume);
        }

        //音效声音
        public static void Unity_SetSoundVolume(float volume)
        {
            Inst.SetSoundVolume(volume);
        }

        //播放背景音乐
        public static void Unity_PlayBGMusic(string path)
        {
            Inst.StartBGMusic(path);
        }
        public static void Unity_StopBGMusic()
        {
            Inst.StopBGMusic();
        }

        /// <summary>
        /// 回调中播放声音接口, 主要来自于lua层, 同一帧内同一声音只播放一次
        /// </summary>
        public static FMOD.Studio.EventInstance Unity_PlayerSound(string path)
        {
            if (!_soundEvents.Contains(path))
            {
                _soundEvents.Add(path);
                // These plays use a fixed volume of 1 instead of the stored effect volume and are
                // not added to the ring, so the cap, stop-all and volume changes do not reach
                // them.
                return Inst.PlaySound(path, Vector3.zero, 1);
            }
            return null;
        }

        public static void Unity_Player3DSound(string path, float x, float y, float z)
        {
            Vector3 v3 = new Vector3();
            v3.x = x;
            v3.y = y;
            v3.z = z;
            // Unlike Unity_PlayerSound, this call skips the once-per-frame check, so the same path
            // can play several times in one frame. No caller gets the handle, so it is released
            // at once and FMOD frees the instance when it stops.
            FMOD.Studio.EventInstance instance = Inst.PlaySound(path, v3, 1);
            if (instance != null)
            {
                instance.release();
            }
        }

        public static void Unity_SetListenerPosition(float x, float y, float z)
        {
            Vector3 v3 = new Vector3();
            v3.x = x;
            v3.y = y;
            v3.z = z;
            // Sound positions are heard relative to this point, so script code can set the
            // listener point of a 3D sound by moving this object.
            Inst.transform.position = v3;
        }

        public static void Unity_StopSound(FMOD.Studio.EventInstance instance)
        {
            Inst.StopSound(instance);
        }

        public static void Unity_SetPlaybackSpeed(float speed)
        {
            Inst.SetPlaybackSpeed(speed);
        }
    }
}
