/*
 * Holds per-user settings, counters and flags and persists them as indented JSON under one
 * PlayerPrefs key. The public m_ fields are what gets serialized, since members are opted in by
 * default and the wrapper properties carry JsonIgnore; each property setter raises a private dirty
 * flag only when its value really changes. Update saves once after changes and clears the flag, so
 * the owner must keep calling it for changes to persist. LoadDefaultValue fills the language from
 * the device when none is stored.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRASABEX.Engine
{
	[JsonObject (Newtonsoft.Json.MemberSerialization.OptOut)]
	public class LocalData
	{
		public uint m_InstallTime;
		public uint m_ActiveTime;
		public int m_YearAge;
		public int m_MonthAge;
		public bool m_BGMusicOn = true;
		public bool m_SoundOn = true;
		public bool m_VoiceUNO = true;
		public bool m_IsAgeGatePopup = false;
        public bool m_FirstEnterGoWild = true;
		public bool m_FirstEnterGame = true;
        public bool m_IsGPSOn=false;
		public string m_Language = string.Empty;
		public bool m_SendServerBirthDay = false;
		public string m_BulletinMD5 = string.Empty;
		/// <summary>
		/// Bulletin hashes keyed by bulletin type; this class reads and writes it through
		/// GetBulletinMD5 and SetBulletinMD5.
		/// </summary>
		public Dictionary<int, string> m_BulletinMD5Map = new Dictionary<int, string>();
		public bool m_bHasShowMonthlyCardPanel = false;
		public int m_BuyMonthCardTipNum = 0;
		public int m_BuyGoldTipNum = 0;
		public int m_BuyTicketTipNum = 0;
		public bool m_bHasPopVoiceDontAskTips = false;
		public bool m_FirstEnterKaifu_Sale = true;
		public bool m_FirstEnterKaifu_Monthly = true;

		public int m_FunGameGuidanceNum = 3;
		/// <summary>
		/// DateTime.MinValue until first set, which is earlier than any real timestamp.
		/// </summary>
		public DateTime m_LastUpdateFunGameGuidanceTime = DateTime.MinValue;
		public DateTime m_LastUpdateGuideBuyTime = DateTime.MinValue;
		public bool m_IsOver16 = true;
		public bool m_IsOldPlayer = true;
		public string m_NewCountryCode = string.Empty;

		/// <summary>
		/// Each wrapper property follows one pattern: the setter writes its field and marks the
		/// object dirty only if the new value differs, so assigning the same value never causes a
		/// save.
		/// </summary>
		[JsonIgnore]
		public bool BGMusicOn { set { if(m_BGMusicOn != value){m_BGMusicOn = value; m_bDirtyFlag = true;}} get{return m_BGMusicOn;} }
		[JsonIgnore]
		public bool FirstEnterGoWild { set { if(m_FirstEnterGoWild != value){m_FirstEnterGoWild = value; m_bDirtyFlag = true;}} get{return m_FirstEnterGoWild;} }

		/// <summary>
		/// Unlike its neighbours this property has no JsonIgnore, so it is serialized as well,
		/// alongside m_FirstEnterGame.
		/// </summary>
		public bool FirstEnterGame { set { if(m_FirstEnterGame != value){m_FirstEnterGame = value; m_bDirtyFlag = true;}} get{return m_FirstEnterGame;} }
		[JsonIgnore]
		public bool FirstEnterKaifu_Sale { set { if(m_FirstEnterKaifu_Sale != value){m_FirstEnterKaifu_Sale = value; m_bDirtyFlag = true;}} get{return m_FirstEnterKaifu_Sale;} }
		[JsonIgnore]
		public bool FirstEnterKaifu_Monthly { set { if(m_FirstEnterKaifu_Monthly != value){m_FirstEnterKaifu_Monthly = value; m_bDirtyFlag = true;}} get{return m_FirstEnterKaifu_Monthly;} }
		[JsonIgnore]
		public bool SoundOn { set { if(m_SoundOn != value){m_SoundOn = value; m_bDirtyFlag = true;}} get{return m_SoundOn;} }
		[JsonIgnore]
		public bool VoiceUNO { set { if(m_VoiceUNO != value){m_VoiceUNO = value; m_bDirtyFlag = true;}} get{return m_VoiceUNO;} }
		[JsonIgnore]
		public uint InstallTime 
		{
			set 
			{ 
				if(m_InstallTime != value)
				{
					m_InstallTime = value; m_bDirtyFlag = true;
				}
			} get{return m_InstallTime;} 
		}
		[JsonIgnore]
		public uint ActiveTime 
		{
			set 
			{ 
				if(m_ActiveTime != value)
				{
					m_ActiveTime = value; m_bDirtyFlag = true;
				}
			} get{return m_ActiveTime;} 
		}
		[JsonIgnore]
		public int FunGameGuidanceNum { 
			set { 
				if(m_FunGameGuidanceNum != value)
				{
					m_FunGameGuidanceNum = value; m_bDirtyFlag = true;
				}
			} 
			get{return m_FunGameGuidanceNum;} 
		}
		[JsonIgnore]
		public int BuyMonthCardTipNum { 
			set { 
				if(m_BuyMonthCardTipNum != value)
				{
					m_BuyMonthCardTipNum = value; m_bDirtyFlag = true;
				}
			} 
			get{return m_BuyMonthCardTipNum;} 
		}
		[JsonIgnore]
		public int BuyGoldTipNum { 
			set { 
				if(m_BuyGoldTipNum != value)
				{
					m_BuyGoldTipNum = value;
					m_bDirtyFlag = true;
				}
			} 
			get{return m_BuyGoldTipNum;} 
		}
		[JsonIgnore]
		public int BuyTicketTipNum { 
			set { 
				if(m_BuyTicketTipNum != value)
				{
					m_BuyTicketTipNum = value;
					m_bDirtyFlag = true;
				}
			} 
			get{return m_BuyTicketTipNum;} 
		}
		[JsonIgnore]
		public DateTime LastUpdateFunGameGuidanceTime { 
			set { 
				if(m_LastUpdateFunGameGuidanceTime != value)
				{
					m_LastUpdateFunGameGuidanceTime = value; m_bDirtyFlag = true;
				}
			} 
			get{return m_LastUpdateFunGameGuidanceTime;} 
		}
		[JsonIgnore]
		public DateTime LastUpdateGuideBuyTime { 
			set { 
				if(m_LastUpdateGuideBuyTime != value)
				{
					m_LastUpdateGuideBuyTime = value;
					m_bDirtyFlag = true;
				}
			} 
			get{return m_LastUpdateGuideBuyTime;} 
		}
		[JsonIgnore]
		public int YearAge { 
			set { 
				if(m_YearAge != value)
				{
					m_YearAge = value; m_bDirtyFlag = true;
				}
			} 
			get{return m_YearAge;} 
		}
		[JsonIgnore]
		public int MonthAge { 
			set { 
				if(m_MonthAge != value)
				{
					m_MonthAge = value; 
					m_bDirtyFlag = true;
				}
			} 
			get{return m_MonthAge;} 
		}
		[JsonIgnore]
		public bool IsOver16 {
			set {
				if(m_IsOver16 != value)
				{
					m_IsOver16 = value;
					m_bDirtyFlag = true;
				}
			}
			get {return m_IsOver16;}
		}
		[JsonIgnore]
		public bool IsOldPlayer {
			set {
				if(m_IsOldPlayer != value)
				{
					m_IsOldPlayer = value;
					m_bDirtyFlag = true;
				}
			}
			get {return m_IsOldPlayer;}
		}
		[JsonIgnore]
		public bool IsAgeGatePopup { set { if(m_IsAgeGatePopup != value){m_IsAgeGatePopup = value; m_bDirtyFlag = true;}} get{return m_IsAgeGatePopup;} }

		[JsonIgnore]
		public bool HasShowMonthlyCardPanel { set { if(m_bHasShowMonthlyCardPanel != value){ m_bHasShowMonthlyCardPanel = value; m_bDirtyFlag = true;} } get{return m_bHasShowMonthlyCardPanel;} }

		[JsonIgnore]
		public bool HasPopVoiceDontAskTips { set { if(m_bHasPopVoiceDontAskTips != value){ m_bHasPopVoiceDontAskTips = value; m_bDirtyFlag = true;} } get{return m_bHasPopVoiceDontAskTips;} }
		
		[JsonIgnore]
		public string Language 
		{
			set 
			{ 
				if(m_Language != value)
				{
					m_Language = value; m_bDirtyFlag = true;
				}
			} get{return m_Language;} 
		}
        [JsonIgnore]
        public bool IsGPSOn 
        {
            set 
            { 
                if(m_IsGPSOn != value)
                {
                    m_IsGPSOn = value; m_bDirtyFlag = true;
                }
            } get{return m_IsGPSOn;} 
        }
        [JsonIgnore]
        public string CountryCode 
        {
            set 
            { 
                if(m_NewCountryCode != value)
                {
                    m_NewCountryCode = value; m_bDirtyFlag = true;
                }
            } get{return m_NewCountryCode;} 
        }
		[JsonIgnore]
		public bool IsSendServerBirthDay {set {if(m_SendServerBirthDay != value){m_SendServerBirthDay = value; m_bDirtyFlag = true;}} get{return m_SendServerBirthDay;}}
		/// <summary>
		/// Returns an empty string for a type with no stored hash instead of throwing on a missing
		/// key.
		/// </summary>
		public string GetBulletinMD5(int type)
		{
			if (!m_BulletinMD5Map.ContainsKey(type))
				return string.Empty;
			else
				return m_BulletinMD5Map[type];
		}
		/// <summary>
		/// Adds or replaces the hash for a type and marks the object dirty every time, even when
		/// the stored hash is unchanged.
		/// </summary>
		public void SetBulletinMD5(int type, string md5)
		{
			m_BulletinMD5Map[type] = md5;
			m_bDirtyFlag = true;
		}
		
		/// <summary>
		/// Private, so it is not serialized; it only lives in memory between a change and the next
		/// Update.
		/// </summary>
		private bool m_bDirtyFlag = false;
		/// <summary>
		/// Plain method rather than a Unity callback, so nothing saves unless the owner calls it;
		/// calls made while nothing has changed do no work.
		/// </summary>
		public void Update()
		{
			if(m_bDirtyFlag)
			{
				Save(this);
				m_bDirtyFlag = false;
			}
		}
		/// <summary>
		/// Field initializers supply every default; Json.NET uses this public parameterless
		/// constructor, so fields absent from stored JSON keep those defaults.
		/// </summary>
		public LocalData ()
		{
		}
		
		/// <summary>
		/// Static and takes any instance; it overwrites the previous value under the fixed key, and
		/// PlayerPrefs holds it in memory until PlayerPrefs.Save or a normal quit writes it out.
		/// </summary>
		public static void Save(LocalData data)
		{
			string key = "UserLocalData";
			string value = JsonConvert.SerializeObject(data, Formatting.Indented);
			PlayerPrefs.SetString(key, value);
		}
		
		public void Destroy()
		{
		}
		
		/// <summary>
		/// Only an exactly empty language triggers the device lookup, so a stored choice is kept;
		/// the lookup goes through the Language setter, which marks the object dirty so the next
		/// Update saves it.
		/// </summary>
		public void LoadDefaultValue()
		{
			if(m_Language == string. Empty) {
				LoadDefaultLanguage();
			}
		}
		
		/// <summary>
		/// Both Chinese and ChineseSimplified map to CN, and any unlisted language, such as Korean,
		/// falls back to EN.
		/// </summary>
		private void LoadDefaultLanguage()
		{
			SystemLanguage lang = Application.systemLanguage;
			switch (lang) {
			case SystemLanguage.ChineseSimplified:
			case SystemLanguage.Chinese:
				Language = "CN";
				break;
			case SystemLanguage.English:
				Language = "EN";
				break;
			case SystemLanguage.Spanish:
				Language = "ES";
				break;
			case SystemLanguage.Portuguese:
				Language = "PT_BR";
				break;
			case SystemLanguage.French:
				Language = "FR";
				break;
			case SystemLanguage.Italian:
				Language = "IT";
				break;
			case SystemLanguage.German:
				Language = "DE";
				break;
			case SystemLanguage.ChineseTraditional:
				Language = "ZH_T";
				break;
			case SystemLanguage.Russian:
				Language = "RU";
				break;
			case SystemLanguage.Japanese:
				Language = "JP";
				break;
			default:
				Language = "EN";
				break;
			}
		}
		
	}
}
