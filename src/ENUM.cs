/// <summary>
/// Shared enums and two event-handler delegates used across the game and its platform plugins.
/// Where values are given explicitly, changing them changes the integer each member converts to and
/// from. Enums without explicit values count from 0 in declaration order.
/// </summary>
public enum ADCVideoZoneType {
	None							= 0,	
	Interstitial					= 1,
	V4VC							= 2,
}
public enum AN_CameraCaptureType {
	Thumbnail						= 0,
	FullSizePhoto					= 1,
}
public enum AdroidActivityResultCodes
{
	/// <summary>
	/// Success is -1, not 0; 0 means the result was cancelled.
	/// </summary>
	RESULT_OK						=  -1,
	RESULT_CANCELED					=   0,
	RESULT_FIRST_USER				=   1
}
public enum AndroidDialogResult
{
	YES 				= 0,
	NO 					= 1,
	RATED 				= 2,
	REMIND 				= 3,
	DECLINED			= 4, 
	CLOSED				= 5
}
/// <summary>
/// Months count from 0, so JANUARY is 0 and DECEMBER is 11.
/// </summary>
public enum AndroidMonth
{
	JANUARY				= 0, 
	FEBRUARY			= 1, 
	MARCH				= 2, 
	APRIL				= 3,
	MAY					= 4,
	JUNE				= 5,
	JULY				= 6,
	AUGUST				= 7,
	SEPTEMBER			= 8,
	OCTOBER				= 9,
	NOVEMBER			= 10,
	DECEMBER			= 11
}
public enum BuyType {Car, Upgrade, Wheel, Paint, Custom};
/// <summary>
/// Members have no explicit values and count from 0. StartGame is therefore 0, the default for an
/// unset field, while None is 29. Inserting a member before None changes its number.
/// </summary>
public enum ClickType {StartGame, EndGame, Restart, MainMenu, Pause, Resume, SwitchCam, Shop, Back, Garage, Play, Option, Ranking, Paris, A3, A14, A12, PeriphS, PeriphN, A4, Infini, Missions, Menu, MissionsGui, sameWay, nextMission, backSelect, selectSens, backToCarte, None, backOption, credit, backcredit, tutorial, backTuto}
public enum ClickTypeGarage {OpenMenuUpgrades, OpenMenuJantes, OpenMenuPaint, OpenMenuGlobal, OpenMenuSticker}
/// <summary>
/// Matches the listeners in GooglePlaySavingScoring, which take a CEvent and read its data field.
/// </summary>
public delegate void DataEventHandlerFunction(CEvent e);
public delegate void EventHandlerFunction();
/// <summary>
/// No explicit values, so large is 0 and square is 3.
/// </summary>
public enum FacebookProfileImageSize {
						 large, 
						 normal, 
						 small,
  						 square
}
/// <summary>
/// Values start at 1, so casting 0 gives no named member.
/// </summary>
public enum GADBannerSize
{
	BANNER 							= 1,
	SMART_BANNER					= 2,
	FULL_BANNER						= 3,
	LEADERBOARD						= 4,
	MEDIUM_RECTANGLE				= 5
}
public enum GADInAppResolution
{
	RESOLUTION_SUCCESS				= 0, 
	RESOLUTION_FAILURE				= 1,
	RESOLUTION_INVALID_PRODUCT		= 2,
	RESOLUTION_CANCELLED			= 3
}
public enum GPAchievementState
{
	STATE_UNLOCKED					= 0,
    STATE_REVEALED					= 1,
    STATE_HIDDEN					= 2,
}
public enum GPAchievementType
{
	TYPE_STANDARD					= 0,
    TYPE_INCREMENTAL				= 1,
}
/// <summary>
/// Declared from the longest span to the shortest, but the values rise from TODAY 0 to ALL_TIME 2.
/// </summary>
public enum GPBoardTimeSpan
{
	ALL_TIME						= 2,
    WEEK							= 1,
    TODAY							= 0,
}
public enum GPCollectionType
{
	GLOBAL							= 0,
    FRIENDS							= 1,
}
public enum GPConnectionState
{
	STATE_UNCONFIGURED				= 0,
    STATE_DISCONNECTED				= 1,
    STATE_CONNECTING				= 2,
    STATE_CONNECTED					= 3,
}
public enum GPGameRequestType
{
	TYPE_GIFT						= 1,
    TYPE_WISH						= 2,
}
public enum GPLogLevel
{
	VERBOSE							= 0,
    INFO							= 1,
    WARNING							= 2,
    ERROR							= 3,
}
public enum GP_AppStateStatusCodes
{
	STATUS_OK							= 0,
	STATUS_INTERNAL_ERROR				= 1,
	STATUS_CLIENT_RECONNECT_REQUIRED	= 2,
	STATUS_NETWORK_ERROR_STALE_DATA		= 3,
	STATUS_NETWORK_ERROR_NO_DATA		= 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED	= 5,
	STATUS_NETWORK_ERROR_OPERATION_FAILED	= 6,
	STATUS_DEVELOPER_ERROR					= 7,
	/// <summary>
	/// Codes 8 to 13 have no member; the write and key errors sit in the 2000 range below.
	/// </summary>
	STATUS_INTERRUPTED  					= 14,
	STATUS_TIMEOUT							= 15,
	STATUS_WRITE_OUT_OF_DATE_VERSION			= 2000,
	STATUS_WRITE_SIZE_EXCEEDED					= 2001,
	STATUS_STATE_KEY_NOT_FOUND					= 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED				= 2003
}
public enum GP_GamesActivityResultCodes
{
	RESULT_OK 							= -1,
	RESULT_CANCELED						= 0,
	RESULT_FIRST_USER					= 1,
	RESULT_RECONNECT_REQUIRED			= 10001,
	RESULT_SIGN_IN_FAILED				= 10002,
	RESULT_LICENSE_FAILED				= 10003,
	RESULT_APP_MISCONFIGURED			= 10004,
	RESULT_LEFT_ROOM					= 10005,
	RESULT_NETWORK_FAILURE				= 10006,
	RESULT_SEND_REQUEST_FAILED			= 10007,
	RESULT_INVALID_ROOM					= 10008
}
public enum GP_QuestSortOrder
{
	SORT_ORDER_RECENTLY_UPDATED_FIRST	= 0,
	SORT_ORDER_ENDING_SOON_FIRST		= 1
}
public enum GP_QuestState
{
	STATE_UPCOMING				= 1,
	STATE_OPEN					= 2,
	STATE_ACCEPTED				= 3,
	STATE_COMPLETED				= 4,
	STATE_EXPIRED				= 5,
	STATE_FAILED				= 6
}
public enum GP_QuestsSelect
{
	SELECT_UPCOMING					= 1,
	SELECT_OPEN						= 2,
	SELECT_ACCEPTED					= 3,
	SELECT_COMPLETED				= 4,
	SELECT_EXPIRED					= 5,
	SELECT_FAILED					= 6,
	/// <summary>
	/// These two selectors have no matching GP_QuestState value, which stops at 6.
	/// </summary>
	SELECT_COMPLETED_UNCLAIMED		= 101,
	SELECT_ENDING_SOON				= 102
}
/// <summary>
/// "SelectedMission" holds 1 to 10 and is cast straight to this, so Mission1 is 1.
/// </summary>
public enum MissionType {Mission1 = 1, Mission2, Mission3, Mission4, Mission5, Mission6, Mission7, Mission8, Mission9, Mission10};
/// <summary>
/// Counts from 0, one below MissionType: MissionSelect.Mission3 is 2 while MissionType.Mission3 is
/// 3. Converting between them by int cast therefore needs a +1 or -1.
/// </summary>
public enum MissionSelect {Mission1, Mission2, Mission3, Mission4, Mission5, Mission6, Mission7, Mission8, Mission9, Mission10};
public enum NameUpgrade {Acceleration, Bracking, Direction, Speed};
public enum StickerEmplacement {Capot, PorteDroite, Coffre, PorteGauche, Toit};
public enum ValChangeNGUI {GoToFreeCash, GoToGarage, GoToShop, GoToShoptoFree};
/// <summary>
/// InGame is 0, the value an unset GUIState field holds.
/// </summary>
public enum GUIState {InGame, EndGame, Pause, Win, Combo, VoieOppo, maxVit};
// Wall: the road edge (OutOfBound); Collision: the last hit allowed (GameManager); Quit: End game (pause panel)
public enum GameOverType {Wall, Collision, Quit};
