/*
 * Holds one PromotionCountryWnd template entry: country name, material path, texture path and
 * country code, all filled in by the constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class PromotionCountryWnd_TemplateData
{
    public string countryName;
    public string matPath;
    public string texPath;
    public int countryCode;

    public PromotionCountryWnd_TemplateData(string countryName, string matPath, string texPath, int countryCode)
    {
        this.countryName = countryName;
        this.matPath = matPath;
        this.texPath = texPath;
        this.countryCode = countryCode;
    }
}
