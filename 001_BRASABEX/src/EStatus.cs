/// <summary>
/// Level progress states numbered from 1: eFinished is 1, eCurrent 2, eUnlock 3, so 0 matches none.
/// </summary>
public enum EStatus
{
	eFinished = 1,
	eCurrent,
	eUnlock
}
