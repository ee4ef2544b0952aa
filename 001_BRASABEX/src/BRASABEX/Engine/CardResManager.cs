/*
 * Gives the card textures (backs, fronts, digits) by name. On first use it loads the card texture
 * bundle at once and keeps every texture in it by file name, lower-cased, without extension; a
 * missing bundle is tried again on the next call.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CardResManager
    {
        private const string CARD_BUNDLE = "assets/res/character/npc/unocard/model/textures/textures.assetbundle";
        private static CardResManager s_Inst;
        private Dictionary<string, Texture> m_Textures;

        private CardResManager() { }

        public static CardResManager Inst()
        {
            if (s_Inst == null)
            {
                s_Inst = new CardResManager();
            }
            return s_Inst;
        }

        private void LoadTextures()
        {
            AssetBundle bundle = CBundleMgr.Inst.SyncLoad(CARD_BUNDLE);
            if (bundle == null)
            {
                Debugger.LogError("CardResManager: card texture bundle missing: " + CARD_BUNDLE);
                return;
            }
            m_Textures = new Dictionary<string, Texture>();
            foreach (string name in bundle.GetAllAssetNames())
            {
                Texture tex = bundle.LoadAsset<Texture>(name);
                if (tex != null)
                {
                    m_Textures[Path.GetFileNameWithoutExtension(name).ToLower()] = tex;
                }
            }
            bundle.Unload(false);
        }

        public Texture GetTexture(string name)
        {
            if (m_Textures == null)
            {
                LoadTextures();
            }
            Texture tex;
            if (m_Textures == null || string.IsNullOrEmpty(name) || !m_Textures.TryGetValue(name.ToLower(), out tex))
            {
                Debugger.LogError("CardResManager: no card texture " + name);
                return null;
            }
            return tex;
        }
    }
}
