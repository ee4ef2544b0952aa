/// <summary>
/// An ad provider's members cover setup with a test flag and placement, loading, showing, clearing
/// and naming its ad type.
/// </summary>
internal interface AdShowInterface
{
	void InitAd(bool isTest, string placementID);
	void TryLoadAd();
	void ShowAd();
	void ClearAd();
	string GetAdType();
}
