/*
 * Numbers the game-wide event kinds consecutively, each member one above the previous.
 */
using UnityEngine;

public enum EnumEventType 
{

	/// <summary>
	/// Numbering starts at 1, so 0 matches no event; inserting a member renumbers every later one.
	/// </summary>
	FPSLevelChanged = 1,
	RenderSceneInit,
	StartLoadScene,
    RealTimeShadowEnabledChanged,
    SceneRemainTimeUpdate,
    GamePlayRemainMonsterNumUpdate,
	OnMainPlayerInGamePlayCopyInfoChange,
	TrackToDoTask,
    PlayerShakeDivece,
    RenderSceneDestroy,
    MainPlayerCreated,
    LoadingSceneFinished,
    UILoadingQueueFinish,
	Disconnect,
	NewVoiceTextReady,
	OnVoicePlayStart,
	OnVoicePlayFinish,
	OnVoiceRecordStart,
	OnVoiceRecordFinish,
	OnVoiceTranslateFinished,
	/// <summary>
	/// Stays last, so its value is 21, one more than the twenty event kinds.
	/// </summary>
	TotalCount
}
