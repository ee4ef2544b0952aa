/*
 * Finds the player's country from the device's public IP: StartLoadIPInfo asks the service named by
 * the build config key "ip_country_url" and keeps the answer in CountryCode for the scripts. The
 * service answers with the country code as plain text or as JSON holding "countryCode",
 * "country_code" or "country".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BRASABEX.Engine;
using UnityEngine.Networking;

public class IPCountryServiceMgr : SingletonBehaviour<IPCountryServiceMgr>
{
    private static readonly string[] COUNTRY_KEYS = { "countryCode", "country_code", "country" };

    public string CountryCode { get; private set; }

    public void StartLoadIPInfo()
    {
        string url = PatchMgr.Inst.GetBuildConfigWithDefaultValue("ip_country_url", string.Empty);
        if (string.IsNullOrEmpty(url))
        {
            Debugger.LogOutput("IPCountryServiceMgr: no ip_country_url");
            return;
        }
        StartCoroutine(LoadIPInfo(url));
    }

    private IEnumerator LoadIPInfo(string url)
    {
        UnityWebRequest www = UnityWebRequest.Get(url.MakeTimestampURL());
        yield return www.Send();
        if (string.IsNullOrEmpty(www.error) && www.responseCode == 200)
        {
            string text = www.downloadHandler.text.Trim();
            try
            {
                if (text.StartsWith("{"))
                {
                    Dictionary<string, object> dict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(text);
                    text = null;
                    foreach (string key in COUNTRY_KEYS)
                    {
                        object value;
                        if (text == null && dict.TryGetValue(key, out value) && value != null)
                        {
                            text = value.ToString();
                        }
                    }
                }
                if (!string.IsNullOrEmpty(text))
                {
                    CountryCode = text;
                }
            }
            catch (Exception e)
            {
                Debugger.LogErrorFormat("IPCountryServiceMgr: bad answer {0}: {1}", text, e.Message);
            }
        }
        else
        {
            Debugger.LogErrorFormat("IPCountryServiceMgr: {0} failed: {1}", url, www.error);
        }
        www.Dispose();
    }
}
