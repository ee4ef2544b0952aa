/// <summary>
/// Reasons an authentication runs; values start at 1, so eBind is 2 and eChangeBind is 3.
/// </summary>
public enum EAuthenticateReason
{
	eLogin = 1,
	eBind,
	eChangeBind
}
