/*
 * Screen aspect classes the UI poses its 3D models for, from the squarest to the notched tall phones.
 */
namespace BRASABEX.UI
{
    public enum EnumResolutionType
    {
        eRatio_5_4,
        eRatio_4_3,
        eRatio_3_2,
        eRatio_16_10,
        eRatio_16_9,
        eRatio_Iphx,
    }
}
