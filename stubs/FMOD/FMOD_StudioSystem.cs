// Stand-in for the FMOD Studio legacy Unity integration: FMOD_StudioSystem (banks and events) and FMODAsset.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class FMODAsset : ScriptableObject
{
    public string path;
}

public class FMOD_StudioSystem : MonoBehaviour
{
    private static FMOD_StudioSystem s_instance;
    private readonly FMOD.Studio.System m_system = new FMOD.Studio.System();
    private HashSet<string> m_events;

    // Folder holding FMOD_bank_list.txt and the banks it names; null means persistentDataPath/GameData/Media/.
    // A bank here is a text file naming one event path ("event:/...") per line.
    public static string BankFolder;

    public static FMOD_StudioSystem instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("FMOD_StudioSystem");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<FMOD_StudioSystem>();
            }
            return s_instance;
        }
    }

    public FMOD.Studio.System System
    {
        get { return m_system; }
    }

    public FMOD.Studio.EventInstance GetEvent(string path)
    {
        if (m_events == null || m_events.Count == 0)
        {
            LoadBanks();
        }
        if (!m_events.Contains(path))
        {
            Debug.LogError("FMOD: event not found in the loaded banks: " + path);
            return null;
        }
        return new FMOD.Studio.EventInstance(path);
    }

    private void LoadBanks()
    {
        m_events = new HashSet<string>();
        string folder = BankFolder ?? Application.persistentDataPath + "/GameData/Media/";
        string list = Path.Combine(folder, "FMOD_bank_list.txt");
        if (!File.Exists(list))
        {
            return;
        }
        foreach (string bank in File.ReadAllLines(list))
        {
            string bankPath = Path.Combine(folder, bank.Trim());
            if (bank.Trim().Length == 0 || !File.Exists(bankPath))
            {
                continue;
            }
            foreach (string line in File.ReadAllLines(bankPath))
            {
                if (line.Trim().Length > 0)
                {
                    m_events.Add(line.Trim());
                }
            }
        }
    }
}
