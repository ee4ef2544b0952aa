/*
 * Runs the launch screen of a Unity client from its first frame until the game starts. It checks
 * for an Android OBB expansion file or fetches it, extracts packaged data, copies preload
 * resources, runs the patch check and download, resolves the game server address and then starts
 * the game loader. StartLaunch starts a chain of coroutines: StartLaunchCoroutine, then
 * CheckPatch, then LaunchGame. Each stage polls a status value on PatchMgr.Inst or Launcher.Inst
 * once per frame and shows it in the status text and the weighted progress bar. A failed stage
 * shows the shared message box, whose buttons retry, continue, open a download or store page, or
 * quit. LoadLanguagesData must run, and LocalData must be set, before StartLaunch, because almost
 * every step looks up text in the current language.
 */
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.Networking;

/// <summary>
/// MonoBehaviour behind the launch window. It owns the message box, progress bar and status text.
/// It also keeps the per-stage progress and the OBB check state, which the Android focus and
/// activity-result callbacks read while the player moves between this app and the system download
/// or permission screens.
/// </summary>
public class CLaunchPatchWnd : MonoBehaviour
{
    /// <summary>
    /// Launch stages that share the progress bar, listed in the order StartLaunchCoroutine,
    /// CheckPatch and LaunchGame run them. Each stage has a weight in m_ModuleProgressDic and a
    /// current 0..1 value in m_CurProgressDic.
    /// </summary>
    public enum EnumLaunchModule
    {
        ExtractOBB,                             //解压OBB
        CopyResource,                           //拷贝预处理资源
        PatchStartUp,                           //补丁启动器
        LaunchGame                              //游戏启动器
    }

    /// <summary>
    /// One address and port pair read from the server-group list. A host listed with several ports
    /// produces one instance per port, so a host with more ports is more likely to be picked in
    /// SetupLoginIPAndPort.
    /// </summary>
    private class IPPort
    {
        public string ip;
        public int port;
    }

    /// <summary>
    /// Default templates for the small text file whose body is the new-version download link. {0}
    /// receives GetChannelName(). The build config keys new_version_url and backup_new_version_url
    /// replace these templates when present.
    /// </summary>
    public static string PUBLIC_NEW_VERSION_URL_TEMPLATE = "https://update.example/download_{0}.txt";
    public static string BACKUP_PUBLIC_NEW_VERSION_URL_TEMPLATE = "https://update.example/download_{0}.txt";

    /// <summary>
    /// Default server-list template used by GetServerListURLFormat unless the build config key
    /// server_group_list_url overrides it. {0} receives Utilities.ServerGroupID.
    /// </summary>
    public static string SERVER_LIST_GROUP_S3_URL = "https://serverlist.example/login_list/loginlist_{0}.txt";
    public static string SERVER_LIST_GROUP_ZENVALOR_URL = "https://serverlist-backup.example/loginlist_{0}.txt";

    /// <summary>
    /// Loading view that is switched on only in WarmUpBackground.
    /// </summary>
    [SerializeField]
    private CNewLoadingWnd m_NewLoading;

    [SerializeField]
    private Text m_PatchMessageText;

    /// <summary>
    /// The one dialog that every prompt uses. InitLanguageInfo replaces its title and button labels
    /// before some prompts, and ShowMessageBox does not reset them. A plain ShowMessageBox call
    /// therefore shows whichever labels were set last: the download and exit labels from InitInfo,
    /// or OK and Cancel from an OBB dialog.
    /// </summary>
    [SerializeField]
    private CLaunchMessageBox m_MessageBox;

    [SerializeField]
    private CLaunchProgressBar m_ProgressBar;

    /// <summary>
    /// Root of the launch UI. It is destroyed once Launcher reports a successful launch.
    /// </summary>
    [SerializeField]
    private GameObject m_Root;

    private const string Key_AppStoreReviewed = "AppStoreReviewed";

    /// <summary>
    /// Set from outside through the LocalData property. Its m_Language picks the language table for
    /// every lookup made with this class's own GetLanguage_String, so it must be set before
    /// StartLaunch.
    /// </summary>
    private LocalData m_LocalData;

    private Dictionary<string, Dictionary<string, string>> m_LanguageDirtionary;

    /// <summary>
    /// Created once by InitGoogleOBB. StartLaunchCoroutine also reads its main OBB path when
    /// PatchMgr asks for OBB extraction.
    /// </summary>
    private IGooglePlayObbDownloader m_obbDownloader;
    /// <summary>
    /// Starts as Done, so OnApplicationFocus ignores focus changes until CheckAndroidOBB moves the
    /// state to Downloading.
    /// </summary>
    private EnumOBBCheckStatus m_OBBCheckStatus = EnumOBBCheckStatus.Done;

    /// <summary>
    /// Number of DNS attempts ResolveServerIP makes before it gives up and passes null to its
    /// callback.
    /// </summary>
    private const int Max_DNS_Retry = 3;
    /// <summary>
    /// Static signal between the thread-pool DNS callback and the polling coroutine.
    /// ResolveIPInternal resets it before each lookup, and GetHostAddressesCallback sets it when
    /// the lookup ends. Because it is static, every lookup shares it. Lookups in this class run one
    /// after another, because ResolveServerIP waits for each attempt to finish before starting the
    /// next.
    /// </summary>
    private static ManualResetEvent Wait_DNS_Done = new ManualResetEvent(false);

    /// <summary>
    /// Weight of each stage in the overall bar. The four weights add up to 1, so the bar reads 1.0
    /// only after every stage has reported 1.
    /// </summary>
    private Dictionary<EnumLaunchModule, float> m_ModuleProgressDic = new Dictionary<EnumLaunchModule, float>()
    {
        {EnumLaunchModule.ExtractOBB, 0.25f },
        {EnumLaunchModule.CopyResource, 0.25f },
        {EnumLaunchModule.PatchStartUp, 0.25f },
        {EnumLaunchModule.LaunchGame, 0.25f },
    };

    /// <summary>
    /// Latest 0..1 value for each stage. A stage has no entry until its first SetProgress call, and
    /// until then it adds nothing to the weighted sum.
    /// </summary>
    private Dictionary<EnumLaunchModule, float> m_CurProgressDic = new Dictionary<EnumLaunchModule, float>();

    public LocalData LocalData
    {
        get
        {
            return m_LocalData;
        }
        set
        {
            m_LocalData = value;
        }
    }

    public EnumOBBCheckStatus OBBCheckStatus
    {
        get
        {
            return m_OBBCheckStatus;
        }
        set
        {
            m_OBBCheckStatus = value;
        }
    }

    /// <summary>
    /// Weighted sum over the stages reported so far. For example, ExtractOBB 1, CopyResource 1 and
    /// PatchStartUp 0.55 give 0.25 + 0.25 + 0.1375 = 0.6375, and LaunchGame adds nothing until it
    /// reports. Every key in m_CurProgressDic must also be in m_ModuleProgressDic, or the lookup
    /// throws.
    /// </summary>
    private float m_CurProgress
    {
        get
        {
            var curProgress = 0f;
            foreach (var curProgressPair in m_CurProgressDic)
            {
                curProgress += (curProgressPair.Value * m_ModuleProgressDic[curProgressPair.Key]);
            }

            return curProgress;
        }
    }

    /// <summary>
    /// Handle of the running new-version download coroutine. TryDownLoadNewVersion keeps it so it
    /// can stop an earlier attempt before starting another.
    /// </summary>
    private Coroutine m_TryDownLoadCoroutine = null;

    /// <summary>
    /// Builds the table of launch texts as language code → text key → text, then shares it with
    /// PatchMgr. The lookups in this class return empty strings until this coroutine has run.
    /// </summary>
    public IEnumerator LoadLanguagesData()
    {
        TimeTracker.Instance.TraceEvent("LoadLanguagesData begin");

        m_LanguageDirtionary = new Dictionary<string, Dictionary<string, string>>();

        // JSON held in a verbatim string, so every quote in the JSON is written twice. Top-level
        // keys are language codes compared against LocalData.m_Language. The inner keys must match
        // the keys passed to GetLanguage_String calls exactly, including their spelling. {0} and
        // {1} are filled by string.Format with sizes already formatted to one decimal place.
        var languageJson = @"
{
	""EN"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""DOWNLOAD"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Download"",
	""PATCH_WND_BTN_EXIT"" : ""Exit"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Please restart device after installation."",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Preparing data for your first game…"",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Please reinstall game…"",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Checking update…"",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Downloading update list…"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""A {0} KB download is required to update the game's resources.  Do you want to continue?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""A {0} MB download is required to update the game's resources.  Do you want to continue?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Downloading ({0}KB / {1}KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Downloading ({0}MB / {1}MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Unknown error. Restart game?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Update successful."",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""New version available. Please download the latest version."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Failed to get version data. Retry?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Unknown error"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Initializing Game Program…"",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Loading Basic Resources…"",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Loading Game Data…"",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Failed to load game. Please close the game."",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Entering Game…"",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Insufficient storage. Please manage your storage and try again later."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Currently not connected to wifi. Continue to download {0}MB resources?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Please allow microphone access to send voice messages. Go to privacy settings?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" does not have access to your photos. Go to Settings?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" does not have access to your storage. Go to Settings?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""CANCEL"",
	""PERMISSION_SETTING_LOCATION"" : ""Please allow location access to make relevant functions available. Go to privacy settings?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Please allow notification access to receive messages sent by UNO. Go to Settings?"",
	""PERMISSION_SETTING_CAMERA"" : ""The related functions are not available because camera permission is not granted. Do you want to jump to the settings interface for setting?"",
	""OBB_NEED_DOWNLOAD"" : ""Some UNO cards are missing, go and download them back?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Fail to get external storage, please ensure your external storage is properly mounted."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""You can continue UNO journey after we obtained your external reading/storage permission. Go to settings and allow it?""
	},
	""CN"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""下载"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""下载"",
	""PATCH_WND_BTN_EXIT"" : ""退出"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""安装完成后需重启设备"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""正在准备首次游戏数据…"",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""请重新安装游戏…"",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""正在检查更新…"",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""正在下载更新列表…"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""需要下载 {0}KB更新资源，是否继续？"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""需要下载 {0}MB更新资源，是否继续？"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""下载中 ({0}KB / {1}KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""下载中 ({0}MB / {1}MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""未知错误，是否重启游戏？"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""更新成功"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""新版本已更新，请下载"",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""版本数据获取失败，是否重试？"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""未知错误"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""正在启动游戏…"",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""正在加载资源…"",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""正在加载游戏数据…"",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""加载游戏失败，请关闭游戏"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""正在进入游戏…"",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""手机存储空间不足，请尝试清理后重新进入游戏"",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""当前处于非WIFI模式，你要继续下载{0}MB资源吗？"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""麦克风权限没有开启，是否跳转到设置界面进行设置？"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""相册权限未打开，是否跳转到设置界面设置？"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""存储权限未允许，是否跳转到设置界面打开？"",
	""OK"" : ""好的"",
	""CANCEL"" : ""取消"",
	""PERMISSION_SETTING_LOCATION"" : ""定位权限没有开启，相关功能无法使用，是否跳转到设置界面进行设置？"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""通知权限未开启，无法收到UNO的推送信息，是否跳转到设置界面进行设置？"",
	""PERMISSION_SETTING_CAMERA"" : ""相机权限未开启，相关功能无法使用，是否跳转到设置界面进行设置？"",
	""OBB_NEED_DOWNLOAD"" : ""呀，好像丢了几张UNO牌呢，去把它们找回来？"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""无法获取外部储存空间，请确保外部储存卡已正确安装！"",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""只有同意我们获取外部存储/读取权限，才能继续UNO之旅哦。马上去设置？""
	},
	""ES"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""DESCARGAR"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Descargar"",
	""PATCH_WND_BTN_EXIT"" : ""Salida"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Necesitas reiniciar tu dispositivo tras la configuración"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Preparando datos para la primera partida..."",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Instala el juego de nuevo..."",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Buscando actualizaciones..."",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Descargando lista de actualizaciones..."",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""Necesitas descargar {0} KB de recursos actualizados. ¿Continuar?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""Necesitas descargar {0} MB de recursos actualizados. ¿Continuar?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Descargando ({0}KB / {1}KB)..."",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Descargando ({0}MB / {1}MB)..."",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Error desconocido. ¿Reiniciar el juego?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Actualización completada"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Nueva versión disponible. Descárgala ahora."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Error al obtener datos de versión. ¿Reintentar?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Error desconocido"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Iniciando el programa del juego..."",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Cargando recursos básicos..."",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Cargando datos del juego..."",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Error al cargar. Sal del juego."",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Entrando al juego..."",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Almacenamiento insuficiente. Gestiona tu almacenamiento y prueba otra vez."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Actualmente no estás conectado a wifi. ¿Continuar descargando recursos ({0} MB)?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Permite el uso del micrófono para enviar mensajes de voz. ¿Ir a los ajustes de privacidad?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" no tiene acceso a tus fotos. ¿Ir a ajustes?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" no tiene acceso a tu almacenamiento. ¿Ir a ajustes?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""Cancelar"",
	""PERMISSION_SETTING_LOCATION"" : ""Permite el acceso a tu ubicación para activar funciones relevantes. ¿Ir a los ajustes de privacidad?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Debes permitir el acceso a las notificaciones para recibir mensajes de UNO. ¿Ir a ajustes?"",
	""PERMISSION_SETTING_CAMERA"" : ""Las funciones relacionadas no están disponibles porque la autorización de la cámara no se activa. ¿Quiere saltar a la interfaz de configuración para configurarlo?"",
	""OBB_NEED_DOWNLOAD"" : ""Faltan algunas cartas de UNO, ¿quieres descargarlas?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Error de almacenamiento externo. Asegúrate de que está bien conectado."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Puedes seguir tu viaje de UNO cuando obtengamos el permiso de lectura del almacenamiento externo. ¿Ir a ajustes y autorizarlo?""
	},
	""PT_BR"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""BAIXAR"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Baixar"",
	""PATCH_WND_BTN_EXIT"" : ""Sair"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Você precisa reiniciar o dispositivo depois da configuração"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Preparando dados para a primeira partida…"",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Instale o jogo novamente…"",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Verificando atualização…"",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Baixando lista de atualização…"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""É necessário baixar {0}KB de recursos de atualização. Continuar?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""É necessário baixar {0}MB de recursos de atualização. Continuar?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Baixando ({0} KB/{1} KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Baixando ({0} MB/{1} MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Erro desconhecido. Reiniciar o jogo?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Atualização bem-sucedida"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Nova versão disponível. Baixar agora."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Falha ao obter dados da versão. Tentar novamente?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Erro desconhecido"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Inicializando programa do jogo…"",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Carregando recursos básicos…"",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Carregando dados do jogo…"",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Falha ao carregar jogo. Feche o jogo."",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Entrando no jogo…"",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Espaço insuficiente. Gerencie seu espaço de armazenamento e tente novamente."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Sem conexão com Wi-Fi no momento. Continuar a baixar {0} MB de recursos?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Permita o acesso ao microfone para enviar mensagens de voz. Ir para as configurações de privacidade?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" não tem acesso às suas fotos. Ir para Configurações?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" não tem acesso ao seu armazenamento. Ir para Configurações?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""Cancelar"",
	""PERMISSION_SETTING_LOCATION"" : ""Permita o acesso à sua localização para disponibilizar funções relevantes. Ir para as configurações de privacidade?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Permita o acesso às notificações para receber mensagens enviadas pelo UNO. Ir para Configurações?"",
	""PERMISSION_SETTING_CAMERA"" : ""Funções relacionadas indisponíveis, pois a permissão de câmera não está ativada. Deseja ir para a interface de configurações para configurar?"",
	""OBB_NEED_DOWNLOAD"" : ""Alguns cartões UNO estão faltando, vá e baixe-os de volta?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Se não consiga armazenamento externo, certifique-se de que seu armazenamento externo esteja montado corretamente."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Você pode continuar a jornada de UNO depois que obtivermos sua permissão de leitura / armazenamento externa. Ir para as configurações e permitir isso?""
	},
	""FR"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""TéLéCHARGER"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Télécharger"",
	""PATCH_WND_BTN_EXIT"" : ""Quitter"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Redémarrez votre appareil après la configuration"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Préparation des données pour votre première partie..."",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Veuillez réinstaller le jeu..."",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Recherche de mise à jour..."",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Téléchargement de la liste des mises à jour..."",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""Téléchargement de {0}Ko de ressources nécessaire. Continuer ?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""Téléchargement de {0}Mo de ressources nécessaire. Continuer ?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Téléchargement ({0}Ko / {1}Ko)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Téléchargement ({0}Mo / {1}Mo)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Erreur inconnue ; relancer le jeu ?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Mise à jour réussie"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Nouvelle version disponible. Télécharger maintenant."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Échec de l'obtention des données de la version. Réessayer ?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Erreur inconnue"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Initialisation du programme de jeu..."",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Chargement des ressources de base..."",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Chargement des données du jeu..."",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Échec du chargement du jeu. Veuillez fermer le jeu"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Démarrage du jeu..."",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Espace de stockage insuffisant. Veuillez libérer de l'espace et réessayer."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Vous n'êtes pas connecté(e) au Wi-Fi. Télécharger les {0} Mo de ressources ?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Veuillez autoriser l'accès au micro pour envoyer des messages vocaux. Ouvrir les Paramètres de confidentialité ?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" n'a pas accès à vos photos. Ouvrir les Paramètres ?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" n'a pas accès à votre stockage. Ouvrir les Paramètres ?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""Annuler"",
	""PERMISSION_SETTING_LOCATION"" : ""Veuillez autoriser l'accès à la position pour activer les fonctions liées. Ouvrir les Paramètres de confidentialité ?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Veuillez autoriser l'accès aux notifications pour recevoir des messages envoyés par UNO. Ouvrir les Paramètres?"",
	""PERMISSION_SETTING_CAMERA"" : ""Les fonctions associées ne sont pas disponibles car l'autorisation de l'appareil photo n'est pas activée. Voulez-vous accéder aux réglages pour activer l’autorisation? "",
	""OBB_NEED_DOWNLOAD"" : ""Certaines cartes UNO sont manquantes. Les télécharger ?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Échec de l'accès au stockage externe. Assurez-vous qu'il soit correctement installé."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Vous pourrez continuer votre voyage dans le monde UNO dès que nous aurons obtenu l'autorisation d'accès au stockage externe. Ouvrir les paramètres pour donner l'accès ?""
	},
	""IT"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""SCARICA"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Scarica"",
	""PATCH_WND_BTN_EXIT"" : ""Esci"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Devi riavviare il tuo dispositivo dopo la configurazione"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Preparazione dati per la prima partita..."",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Reinstalla il gioco..."",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Ricerca aggiornamenti..."",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Download lista aggiornamenti..."",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""Download necessario {0} KB aggiornamento risorse，Continuare?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""Download necessario {0} MB aggiornamento risorse，Continuare?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Download ({0} KB / {1} KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Download ({0} MB / {1} MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Errore sconosciuto. Riavviare?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Aggiornamento effettuato"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Nuova versione disponibile. Scarica ora."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Errore ottenimento dati versione. Riprovare?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Errore sconosciuto"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Inizializzazione programma del gioco..."",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Caricamento risorse base..."",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Caricamento dati di gioco..."",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Caricamento gioco non riuscito. Chiudi il gioco"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Accesso alla partita..."",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Spazio insufficiente. Libera spazio e riprova più tardi."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Non connesso a una rete WiFi. Continuare il download di {0} MB?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Consenti l'accesso al microfono per inviare messaggi vocali. Vuoi andare alle impostazioni sulla privacy?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" non ha accesso alle tue foto. Vuoi andare alle Impostazioni?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" non ha accesso alla tua memoria di archiviazione. Vuoi andare alle Impostazioni?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""Annulla"",
	""PERMISSION_SETTING_LOCATION"" : ""Consenti l'accesso alla posizione per attivare le relative funzioni. Vuoi andare alle impostazioni sulla privacy?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Attiva l'accesso alle notifiche per ricevere i messaggi di UNO. Vuoi andare alle Impostazioni?"",
	""PERMISSION_SETTING_CAMERA"" : ""I permessi della videocamera sono disattivati e le relative funzioni inaccessibili. Vuoi aprire la schermata delle impostazioni?"",
	""OBB_NEED_DOWNLOAD"" : ""Mancano alcune carte di UNO. Vuoi riscaricarle?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Impossibile accedere alla memoria esterna. Assicurati di averla inserita correttamente."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Potrai proseguire il tuo viaggio nel mondo di UNO dopo averci permesso di accedere alla tua memoria esterna. Aprire le impostazioni per acconsentirlo?""
	},
	""DE"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""HERUNTERLADEN"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Herunterladen"",
	""PATCH_WND_BTN_EXIT"" : ""Aussteigen"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""Nach der Einrichtung muss dein Gerät neu gestartet werden"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Bereite Daten zum ersten Spiel vor ..."",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Bitte richte das Spiel erneut ein ..."",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Überprüfe Aktualisierung ..."",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Lade Aktualisierungsliste herunter ..."",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""{0} KB Aktualisierungsdaten müssen geladen werden，Weiter?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""{0} MB Aktualisierungsdaten müssen geladen werden，Weiter?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Lade ({0} KB / {1} KB) …"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Lade ({0} MB / {1} MB) …"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Unbekannter Fehler, Spiel neu starten?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Aktualisierung erfolgreich"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Neue Version verfügbar. Jetzt laden."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Fehler mit Versionsdaten, erneut versuchen?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Unbekannter Fehler"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Initialisiere Spielprogramm ..."",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Lade Standardressourcen ..."",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Lade Spieldaten ..."",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Fehler beim Laden, Spiel bitte schließen"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Trete Spiel bei ..."",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Zu wenig Speicherplatz. Bitte verwalte deinen Speicherplatz und versuche es erneut."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Momentan nicht per Wi-Fi verbunden. Weitermachen und {0} MB herunterladen?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Um Sprachnachrichten zu senden, erlaube bitte Zugriff auf das Mikrofon. Zu den Datenschutzeinstellungen?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""\""UNO!™\"" hat keinen Zugriff auf deine Fotos. Zu den Einstellungen?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""\""UNO!™\"" hat keinen Zugriff auf deinen Speicher. Zu den Einstellungen?"",
	""OK"" : ""OK"",
	""CANCEL"" : ""Abbrechen"",
	""PERMISSION_SETTING_LOCATION"" : ""Bitte erlaube Zugriff auf deinen Ort für die relevanten Funktionen. Zu den Datenschutzeinstellungen?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Bitte erlaube den Benachrichtigungszugriff, um Nachrichten von UNO zu erhalten. Zu den Einstellungen?"",
	""PERMISSION_SETTING_CAMERA"" : ""Die entsprechenden Funktionen sind nicht verfügbar, da der Kamerazugriff nicht erlaubt ist. Möchtest du dies in den Einstellungen anpassen?"",
	""OBB_NEED_DOWNLOAD"" : ""Ein paar UNO-Karten fehlen. Möchtest du sie erneut herunterladen?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Der externe Speicher konnte nicht abgefragt werden. Bitte stelle sicher, dass der externe Speicher ordnungsgemäß verbunden ist."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Mit deiner UNO-Reise kannst du fortfahren, sobald wir die Schreib- und Leseberechtigung für deinen externen Speicher bekommen haben. Jetzt die Einstellungen aufrufen und die Berechtigung erteilen?""
	},
	""ZH_T"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""下載"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""下載"",
	""PATCH_WND_BTN_EXIT"" : ""退出"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""安裝完成後需重啟設備"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""正在準備首次遊戲數據…"",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""請重新安裝遊戲…"",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""正在檢查更新…"",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""正在下載更新列表…"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""需要下載 {0}KB更新資源，是否繼續？"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""需要下載 {0}MB更新資源，是否繼續？"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""下載中 ({0}KB / {1}KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""下載中 ({0}MB / {1}MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""未知錯誤，是否重啟遊戲？"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""更新成功"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""新版本已更新，請下載"",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""版本數據獲取失敗，是否重試？"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""未知錯誤"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""正在啟動遊戲…"",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""正在加載資源…"",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""正在加載遊戲數據…"",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""加載遊戲失敗，請關閉遊戲"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""正在進入遊戲…"",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""手機存儲空間不足，請嘗試清理後重新進入遊戲"",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""當前處於非WIFI模式，你要繼續下載{0}MB資源嗎？"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""麥克風權限沒有開啟，是否跳轉到設置界面進行設置？"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""相冊許可權未打開，是否跳轉到設置介面設置？"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""存儲許可權未允許，是否跳轉到設置介面打開？"",
	""OK"" : ""好的"",
	""CANCEL"" : ""取消"",
	""PERMISSION_SETTING_LOCATION"" : ""定位權限沒有開啟，相關功能無法使用，是否跳轉到設置界面進行設置？"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""通知權限未開啟，無法收到UNO的推送信息，是否跳轉到設置界面進行設置？"",
	""PERMISSION_SETTING_CAMERA"" : ""相機權限未開啟，相關功能無法使用，是否跳轉到設置界面進行設置？"",
	""OBB_NEED_DOWNLOAD"" : ""呀，好像丟了幾張UNO牌呢，去把它們找回來？"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""無法獲取外部儲存空間，請確保外部儲存卡已正確安裝！"",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""只有同意我們獲取外部存儲/讀取權限，才能繼續UNO之旅哦。馬上去設置？""
	},
	""JP"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""ダウンロード"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""ダウンロード"",
	""PATCH_WND_BTN_EXIT"" : ""退出"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""セットアップ後はデバイスを再起動してください。"",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""初プレイ用にデータを準備中…"",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""再度セットアップしてください…"",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""アップデート内容を確認中…"",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""アップデートリストをダウンロード中…"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""ゲームのリソースをアップデートするには{0}KBのダウンロードが必要です。続行しますか？"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""ゲームのリソースをアップデートするには{0}MBのダウンロードが必要です。続行しますか？"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""ダウンロード中 ({0}KB / {1}KB)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""ダウンロード中 ({0}MB / {1}MB)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""不明なエラー。ゲームを再起動しますか？"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""アップデートが完了しました。"",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""新バージョンが利用可能です。アップデートしてください。"",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""バージョンのデータを取得できませんでした。再試行しますか？"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""不明なエラー"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""ゲームプログラムを初期化中…"",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""基本リソースを読込中…"",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""ゲームデータを読込中…"",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""読み込みに失敗しました。再実行してください。"",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""実行中…"",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""保存容量が不足しています。保存領域を整理してから改めてお試しください。"",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""現在Wi-Fiに接続されていません。{0}MBのリソースをダウンロードしますか？"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""ボイスメッセージを送信するにはマイクへのアクセス許可が必要です。プライバシー設定を開きますか？"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""「UNO!™」はあなたの写真にアクセスできません。設定を開きますか？"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""「UNO!™」はあなたの保存領域にアクセスできません。設定を開きますか？"",
	""OK"" : ""OK"",
	""CANCEL"" : ""キャンセル"",
	""PERMISSION_SETTING_LOCATION"" : ""関連機能を利用できるようにするには位置情報へのアクセス許可が必要です。プライバシー設定を開きますか？"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""UNOから送信されるメッセージを受信するために通知へのアクセスを許可してください。設定を開きますか？"",
	""PERMISSION_SETTING_CAMERA"" : ""カメラへのアクセスがオフのため、一部の機能を使うことができません。設定画面で設定を変更しますか？"",
	""OBB_NEED_DOWNLOAD"" : ""カードが数枚なくなってしまいました。ダウンロードして取り戻しますか？"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""外部ストレージを獲得できませんでした。外部ストレージが正しくインストールされているかご確認ください。"",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""UNOを続けるには、外部ストレージ獲得権限をお読みの上承認していただく必要があります。設定しますか？""
	},
	""RU"" :
	{
	""PATCH_WND_TITLE_DOWNLOAD"" : ""Загрузка"",
	""PATCH_WND_BTN_DOWNLOAD"" : ""Загрузка"",
	""PATCH_WND_BTN_EXIT"" : ""Выход"",
	""LAUNCH_PATCH_REBOOT_DEVICE"" : ""После установки устройство необходимо перезагрузить."",
	""LAUNCH_PATCH_PREPARING_DATA"" : ""Подготовка данных для первой игры..."",
	""LAUNCH_PATCH_SETUP_GAME_AGAIN"" : ""Пожалуйста, переустановите игру..."",
	""LAUNCH_PATCH_CHECKING_UPDATE"" : ""Проверка обновлений..."",
	""LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"" : ""Загрузка списка обновлений..."",
	""LAUNCH_PATCH_NEED_DOWNLOAD_KB"" : ""Чтобы обновить игру, необходимо загрузить {0} КБ. Продолжить?"",
	""LAUNCH_PATCH_NEED_DOWNLOAD_MB"" : ""Чтобы обновить игру, необходимо загрузить {0} МБ. Продолжить?"",
	""LAUNCH_PATCH_DOWNLOADING_KB"" : ""Идет загрузка ({0} КБ / {1} КБ)…"",
	""LAUNCH_PATCH_DOWNLOADING_MB"" : ""Идет загрузка ({0} МБ / {1} МБ)…"",
	""LAUNCH_PATCH_RESTART_GAME"" : ""Неизвестная ошибка. Перезапустить игру?"",
	""LAUNCH_PATCH_UPDATE_SUCCESS"" : ""Игра обновлена."",
	""LAUNCH_PATCH_NEW_VERSION_AVAILABLE"" : ""Доступна новая версия. Пожалуйста, загрузите последнюю версию."",
	""LAUNCH_PATCH_GET_VERSION_DATA_FAIL"" : ""Не удалось загрузить данные приложения. Попробовать еще раз?"",
	""LAUNCH_PATCH_UNKNOWN_ERROR"" : ""Неизвестная ошибка"",
	""LAUNCH_PATCH_INITIALIZING_GAME_PROGRAM"" : ""Инициализация..."",
	""LAUNCH_PATCH_LOADING_BASIC_RESOURCES"" : ""Загрузка основных ресурсов..."",
	""LAUNCH_PATCH_LOADING_GAME_DATA"" : ""Загрузка данных игры..."",
	""LAUNCH_PATCH_LOAD_GAME_FAIL"" : ""Загрузить игру не удалось. Пожалуйста, закройте приложение."",
	""LAUNCH_PATCH_ERTERING_GAME"" : ""Вход в игру..."",
	""LAUNCH_NOT_ENOUGH_SPACE"" : ""Недостаточно места. Расчистите место и попробуйте еще раз."",
	""LAUNCH_NO_WIFI_DOWNLOAD_TIP"" : ""Вы не подключены к Wi-Fi. Загрузить {0} МБ игровых данных?"",
	""PERMISSION_SETTING_RECORD_AUDIO"" : ""Чтобы отправлять голосовые сообщения, необходимо разрешить доступ к микрофону. Перейти в настройки разрешений?"",
	""PERMISSION_SETTING_SAVE_PHOTO"" : ""У UNO!™ нет доступа к фотографиям. Перейти в настройки?"",
	""PERMISSION_SETTING_WRITE_EXTERNAL_STORAGE"" : ""У UNO!™ нет доступа к накопителю. Перейти в настройки?"",
	""OK"" : ""ОК"",
	""CANCEL"" : ""Отмена"",
	""PERMISSION_SETTING_LOCATION"" : ""Чтобы включить эти функции, необходимо разрешить доступ к местоположению. Перейти в настройки разрешений?"",
	""PERMISSION_SETTING_NOTIFICATION"" : ""Разрешите уведомления, чтобы получать сообщения от UNO. Перейти в настройки?"",
	""PERMISSION_SETTING_CAMERA"" : ""Функции недоступны: нет разрешения на использование камеры. Перейти к настройкам?"",
	""OBB_NEED_DOWNLOAD"" : ""Отсутствуют некоторые карты UNO. Хотите снова загрузить их?"",
	""OBB_STORAGE_NOT_MOUNTED"" : ""Не удалось получить доступ к внешнему хранилищу. Убедитесь, что оно работает должным образом."",
	""OBB_REQUEST_WRITE_PERMISSION"" : ""Вы сможете продолжить играть в UNO, когда мы получим доступ к внешнему хранилищу устройства. Открыть настройки, чтобы дать доступ?""
	}
}
";

        // The same parsed table goes to PatchMgr, whose GetLanguage_String is used by the OBB
        // dialogs, so both lookup paths read the same texts.
        m_LanguageDirtionary = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(languageJson);
        PatchMgr.Inst.SetLanguageDictionary(m_LanguageDirtionary);

        // Waits one frame before logging the end event; the parse above has already finished
        // synchronously.
        yield return null;

        TimeTracker.Instance.TraceEvent("LoadLanguagesData end");
    }

    /// <summary>
    /// Returns the text for key in the given language. It returns an empty string when the table
    /// has not been loaded, when the language code is missing or when the key is missing. Callers
    /// therefore show a blank label instead of throwing.
    /// </summary>
    public string GetLanguage_String(string language, string key)
    {
        if (m_LanguageDirtionary != null && m_LanguageDirtionary.ContainsKey(language))
        {
            if (m_LanguageDirtionary[language].ContainsKey(key))
            {
                return Convert.ToString(m_LanguageDirtionary[language][key]);
            }
        }

        return string.Empty;
    }

    // Use this for initialization
    void Start()
    {
        // Turns on the gyroscope and asks for a sample every 0.05 s, which is 20 updates per
        // second.
        Input.gyro.enabled = true;

        Input.gyro.updateInterval = 0.05f;
    }

    /// <summary>
    /// Switches this window and its loading view on for one frame, then switches the window off
    /// again. The loading view stays active, so it is already on the next time the window is shown.
    /// </summary>
    public IEnumerator WarmUpBackground()
    {
        gameObject.SetActive(true);
        m_NewLoading.gameObject.SetActive(true);

        yield return null;

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the message box for one frame and hides it again, the same one-frame switch as
    /// WarmUpBackground.
    /// </summary>
    private IEnumerator ActiveMessageBoxCoroutine()
    {
        m_MessageBox.gameObject.SetActive(true);
        yield return null;
        m_MessageBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// Applies the font to the status text, message box and progress bar only when a font is given;
    /// otherwise they keep their current fonts. The status text is cleared in both cases.
    /// </summary>
    public void Init(Font m_Font)
    {
        if (m_Font != null)
        {
            m_PatchMessageText.font = m_Font;
            m_MessageBox.Init(m_Font);
            m_ProgressBar.Init(m_Font);
        }

        m_PatchMessageText.text = string.Empty;
    }

    /// <summary>
    /// Drops the font reference held by the status text and the message box field when this object
    /// is destroyed. The null check skips the font step if the text component is already gone.
    /// </summary>
    void OnDestroy()
    {
        if (m_PatchMessageText != null)
        {
            m_PatchMessageText.font = null;
        }

        m_MessageBox = null;
    }

    /// <summary>
    /// Receives the request code as a string, so the comparison is with the text "1001". Only that
    /// code in an OBB package build logs the download-finished event. The file check itself runs
    /// again in OnApplicationFocus when the app regains focus.
    /// </summary>
    public void onActivityResult_OK(string requestCode)
    {
        Debug.LogFormat("!!! onActivityResult_OK requestCode: {0}", requestCode);

        if (AndroidUtility.IsAndroidOBBPackage())
        {
            if (requestCode == 1001.ToString())
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_download_ok", new Dictionary<string, object>());
            }
        }
    }

    /// <summary>
    /// On cancel with request code "1001" in an OBB package build, logs the event and reopens the
    /// download prompt. The player then chooses again between fetching the file and quitting.
    /// </summary>
    public void onActivityResult_Cancel(string requestCode)
    {
        Debug.LogFormat("!!! onActivityResult_Cancel requestCode: {0}", requestCode);

        if (AndroidUtility.IsAndroidOBBPackage())
        {
            if (requestCode == 1001.ToString())
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_download_cancel", new Dictionary<string, object>());
                ShowDownloadOBBDialog();
            }
        }
    }

    /// <summary>
    /// When the app regains focus while the state is Downloading, for example after the system
    /// download screen closes, CheckAndroidOBB runs again. If the file now exists, the state moves
    /// on; otherwise the download prompt appears again.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        Debug.LogFormat("!!! OnApplicationFocus focus: {0}, OBBCheckStatus: {1}", focus, OBBCheckStatus);

        if (focus && AndroidUtility.IsAndroidOBBPackage() && OBBCheckStatus == EnumOBBCheckStatus.Downloading)
        {
            CheckAndroidOBB();
        }
    }

    /// <summary>
    /// Checks the OBB state in order: external storage, then the main OBB file, then access rights.
    /// If the expansion path is empty, the state becomes Fail and an error dialog offers only
    /// quitting. If the main file is missing, the state becomes Downloading and the player is asked
    /// to fetch it. If the file exists and can be read and written, the state becomes Done.
    /// Otherwise write permission is requested. The state is set to Starting first, so observers
    /// see that a check is under way.
    /// </summary>
    public void CheckAndroidOBB()
    {
        Debug.Log("!!! CheckAndroidOBB");
        OBBCheckStatus = EnumOBBCheckStatus.Starting;

        InitGoogleOBB();

        // An empty expansion path is treated as external storage that is not mounted.
        var expansionPath = m_obbDownloader.GetExpansionFilePath();
        Debug.LogFormat("!!! expansionPath: {0}", expansionPath);

        if (string.IsNullOrEmpty(expansionPath))
        {
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_sd_not_mounted", new Dictionary<string, object>());
            OBBCheckStatus = EnumOBBCheckStatus.Fail;
            var content = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OBB_STORAGE_NOT_MOUNTED");
            ShowErrorDialog("PATCH_WND_TITLE_DOWNLOAD", content);
            return;
        }

        var mainPath = m_obbDownloader.GetMainOBBPath();
        Debug.LogFormat("!!! obb mainPath: {0}", mainPath);

        // Downloading is set before the prompt is shown, so OnApplicationFocus re-checks when the
        // player returns from the download screen.
        if (string.IsNullOrEmpty(mainPath))
        {
            OBBCheckStatus = EnumOBBCheckStatus.Downloading;
            ShowDownloadOBBDialog();
        }
        else
        {
            // Both the path check and the file check must pass. If either Android call throws, the
            // helper returns false, which leads to the permission request.
            if (IsPathReadWrite(mainPath) && IsFileReadable(mainPath))
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_start_boot", new Dictionary<string, object>());
                OBBCheckStatus = EnumOBBCheckStatus.Done;
            }
            else
            {
                Debug.Log("!!! 111 request Permission");
                RequestPermissionInternal();
            }
        }
    }

    /// <summary>
    /// Asks for external-storage write permission. If it is granted, the OBB state becomes Done. If
    /// it is refused, a dialog explains why access is needed: OK runs this method again and Cancel
    /// quits. The player loops here until they grant permission or leave.
    /// </summary>
    private void RequestPermissionInternal()
    {
        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_request_write", new Dictionary<string, object>());

        PermissionServiceMgr.Instance.RequestPermission(PermissionProvider.PermissionRequestCodeEnum.WriteExternalStorage, (grant) =>
        {
            // The bool is appended with its ToString form, so the event name ends in "True" or
            // "False".
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_request_write_result_" + grant, new Dictionary<string, object>());
            // return the user selection whether to the permission success
            if (grant)
            {
                OBBCheckStatus = EnumOBBCheckStatus.Done;
                Debug.Log("!!! has Permission");
            }
            else
            {
                Debug.Log("!!! NO Permission");
                var content = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OBB_REQUEST_WRITE_PERMISSION");
                ShowRequestPermissionDialog("PATCH_WND_TITLE_DOWNLOAD", content);
            }
        });
    }

    /// <summary>
    /// Creates the downloader only on the first call, so repeated CheckAndroidOBB calls from focus
    /// changes reuse the same instance and its public key.
    /// </summary>
    private void InitGoogleOBB()
    {
        // initial google obb downloader
        if (m_obbDownloader == null)
        {
            m_obbDownloader = GooglePlayObbDownloadManager.GetGooglePlayObbDownloader();

            // Google Play Obb Download Public Key
            m_obbDownloader.PublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
        }
    }

    /// <summary>
    /// Sets the title from titleKey, the confirm label to the localized OK and the cancel label to
    /// empty. It then shows content with an OK action that quits the app. The content must already
    /// be localized; only the title is looked up from a key here.
    /// </summary>
    private void ShowErrorDialog(string titleKey, string content)
    {
        var confirm = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OK");
        var title = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, titleKey);
        m_MessageBox.InitLanguageInfo(title, confirm, string.Empty);
        m_MessageBox.Show(content, okAction: () =>
        {
            Application.Quit();
        }, cancelAction: null);
    }

    /// <summary>
    /// Permission-refused dialog: OK asks for permission again through RequestPermissionInternal
    /// and Cancel quits. Like every OBB dialog, it reads texts through PatchMgr's lookup and
    /// PatchMgr's local data, not this class's m_LocalData.
    /// </summary>
    private void ShowRequestPermissionDialog(string titleKey, string content)
    {
        var ok = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OK");
        var cancel = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "CANCEL");
        var title = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, titleKey);
        m_MessageBox.InitLanguageInfo(title, ok, cancel);
        m_MessageBox.Show(content, okAction: () =>
        {
            RequestPermissionInternal();
        }, cancelAction: () =>
        {
            Application.Quit();
        });
    }

    /// <summary>
    /// Asks the player to fetch the missing OBB file. OK goes to FetchOBB and Cancel quits.
    /// </summary>
    private void ShowDownloadOBBDialog()
    {
        var title = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "PATCH_WND_TITLE_DOWNLOAD");
        var ok = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OK");
        var cancel = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "CANCEL");
        var content = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OBB_NEED_DOWNLOAD");
        m_MessageBox.InitLanguageInfo(title, ok, cancel);
        m_MessageBox.Show(content, okAction: () =>
        {
            FetchOBB();
        }, cancelAction: () =>
        {
            Application.Quit();
        });
    }

    /// <summary>
    /// Starts the OBB download. It first makes sure the expansion directory can be read and
    /// written, and asks for write permission when it cannot. A grant goes straight to
    /// FetchOBBInternal. A refusal shows a dialog whose OK calls this method again, so the
    /// directory is checked again before the next request.
    /// </summary>
    private void FetchOBB()
    {
        Debug.Log("!!! FetchOBB");
        // android 3 need write permission
        var expansionDirectoryPath = m_obbDownloader.GetExpansionDirectoryPath();
        if (!IsPathReadWrite(expansionDirectoryPath))
        {
            Debug.Log("!!! 222 request Permission");
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_request_fetchobb", new Dictionary<string, object>());

            PermissionServiceMgr.Instance.RequestPermission(PermissionProvider.PermissionRequestCodeEnum.WriteExternalStorage, (grant) =>
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_request_fetchobb_" + grant, new Dictionary<string, object>());
                // return the user selection whether to the permission success
                if (grant)
                {
                    FetchOBBInternal();
                }
                else
                {
                    Debug.Log("!!! NO Permission");
                    var content = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OBB_REQUEST_WRITE_PERMISSION");
                    ShowFetchOBBPermissionDialog("PATCH_WND_TITLE_DOWNLOAD", content);
                }
            });
        }
        else
        {
            FetchOBBInternal();
        }
    }

    /// <summary>
    /// Same dialog as ShowRequestPermissionDialog, but OK goes back to FetchOBB instead of the
    /// check path, so a later grant goes on to the download.
    /// </summary>
    private void ShowFetchOBBPermissionDialog(string titleKey, string content)
    {
        var ok = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "OK");
        var cancel = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, "CANCEL");
        var title = PatchMgr.Inst.GetLanguage_String(PatchMgr.Inst.GetLocalData().m_Language, titleKey);
        m_MessageBox.InitLanguageInfo(title, ok, cancel);
        m_MessageBox.Show(content, okAction: () =>
        {
            FetchOBB();
        }, cancelAction: () =>
        {
            Application.Quit();
        });
    }

    /// <summary>
    /// Logs the start event and hands this GameObject's name to the downloader when the fetch
    /// starts.
    /// </summary>
    private void FetchOBBInternal()
    {
        Debug.Log("!!! Start Activity FetchOBB");
        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_obb_start_activity", new Dictionary<string, object>());
        m_obbDownloader.FetchOBB(gameObject.name);
    }

    /// <summary>
    /// Asks static Android helper methods whether the path can be written and read, and requires
    /// both. An empty path, or any exception from the native calls, returns false. Callers then
    /// take the permission-request route instead of failing.
    /// </summary>
    private bool IsPathReadWrite(string path)
    {
        try
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var canWrite = AndroidUtility.GetStatic<bool>("com.unity3d.plugin.downloader.UnityUtilities", "canPathWrite", path);
            var canRead = AndroidUtility.GetStatic<bool>("com.unity3d.plugin.downloader.UnityUtilities", "canPathRead", path);
            Debug.LogFormat("!!! IsPathReadWrite path: {0}, canWrite: {1}, canRead: {2}", path, canWrite, canRead);

            return canWrite && canRead;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        return false;
    }

    /// <summary>
    /// Same pattern as IsPathReadWrite, but for a single file's readability. An empty path or an
    /// exception gives false.
    /// </summary>
    private bool IsFileReadable(string path)
    {
        try
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var readable = AndroidUtility.GetStatic<bool>("com.unity3d.plugin.downloader.UnityUtilities", "isFileReadable", path);
            Debug.LogFormat("!!! IsFileReadable path: {0}, readable: {1}", path, readable);

            return readable;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        return false;
    }

    /// <summary>
    /// Entry point of the launch sequence. If Application.persistentDataPath is empty, it shows the
    /// restart-device message with both buttons set to quit and returns without starting anything.
    /// Otherwise StartLaunchCoroutine runs on this MonoBehaviour.
    /// </summary>
    public void StartLaunch()
    {
        TimeTracker.Instance.TraceEvent("StartLaunch begin");

        if (string.IsNullOrEmpty(Application.persistentDataPath))
        {
            ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_REBOOT_DEVICE"), () =>
            {
                Quit();
            }, () =>
            {
                Quit();
            });
            return;
        }

        StartCoroutine(StartLaunchCoroutine());

        TimeTracker.Instance.TraceEvent("StartLaunch end");
    }

    public LocalData GetLocalData()
    {
        return m_LocalData;
    }

    /// <summary>
    /// Sets the message box labels to the download title and the download/exit buttons for the
    /// prompts that follow. The prompts in StartLaunchCoroutine and CheckPatchCoroutine call
    /// ShowMessageBox, which does not change labels. Prompts shown before this call, such as an OBB
    /// extraction failure, use whatever labels were set earlier.
    /// </summary>
    private void InitInfo()
    {
        var title = GetLanguage_String(m_LocalData.m_Language, "PATCH_WND_TITLE_DOWNLOAD");
        var ok = GetLanguage_String(m_LocalData.m_Language, "PATCH_WND_BTN_DOWNLOAD");
        var cancel = GetLanguage_String(m_LocalData.m_Language, "PATCH_WND_BTN_EXIT");
        m_MessageBox.InitLanguageInfo(title, ok, cancel);
    }

    /// <summary>
    /// Runs the two data-preparation stages before patching. It extracts the OBB contents and
    /// copies preload resources when PatchMgr says each one is needed, and otherwise marks the
    /// stage as 1 at once. Between the two stages it loads the build config and game constants.
    /// Each stage that runs starts a PatchMgr coroutine without waiting on it, then polls its
    /// status once per frame. A failure shows a prompt and ends this coroutine with yield break, so
    /// CheckPatch is reached only after both stages succeed or are skipped.
    /// </summary>
    private IEnumerator StartLaunchCoroutine()
    {
        TimeTracker.Instance.TraceEvent("StartLaunchCoroutine begin");

        // A null stored ID becomes an empty string so the event dictionary always holds a string
        // value.
        var uuid = CAppClient.LoadUUIDFromLocal();
        if(uuid == null)
        {
            uuid = string.Empty;
        }
        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_step_1", new Dictionary<string, object> { { "uuid", uuid } });

        // 解压OBB
        if (PatchMgr.Inst.NeedExtractOBBResources())
        {
            SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_PREPARING_DATA"));

            Debug.Log("!!! Begin copy extract obb file....");
            SetProgress(EnumLaunchModule.ExtractOBB, 0f);
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_obb_start", new Dictionary<string, object>());
            // Starts extraction without waiting; the loop below follows it through
            // ExtractOBBFileStatus and ExtractOBBFileProgress.
            StartCoroutine(PatchMgr.Inst.ExtractOBBResources(m_obbDownloader.GetMainOBBPath()));
            var extractDone = false;
            // Polls the extraction status. Done with a result decides the outcome. Copying copies
            // the reported fraction straight into this stage's share of the bar. Any other status
            // only waits for the next frame.
            while (!extractDone)
            {
                switch (PatchMgr.Inst.ExtractOBBFileStatus)
                {
                    case EnumExtractOBBFileStatus.Done:
                        {
                            if (PatchMgr.Inst.ExtractOBBFileResult == EnumExtractOBBFileResult.Succeeded)
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_obb_end", new Dictionary<string, object>());
                                SetProgress(EnumLaunchModule.ExtractOBB, 1f);
                                extractDone = true;
                            }
                            else if (PatchMgr.Inst.ExtractOBBFileResult == EnumExtractOBBFileResult.Failed)
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_obb_failed", new Dictionary<string, object>());
                                // Extraction failed: OK tries to fetch the new-version link and
                                // Cancel quits. The coroutine ends either way, so the launch does
                                // not continue in this session.
                                ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_SETUP_GAME_AGAIN"), () =>
                                {
                                    TryDownLoadNewVersion();
                                }, () =>
                                {
                                    Quit();
                                });
                                yield break;
                            }
                            else if (PatchMgr.Inst.ExtractOBBFileResult == EnumExtractOBBFileResult.NoMoreDiskSpace)
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_obb_nospace", new Dictionary<string, object>());
                                // Out of disk space: the OK action is null and only Cancel has an
                                // action, which quits.
                                ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_NOT_ENOUGH_SPACE"), null, () =>
                                {
                                    Quit();
                                }
                                );

                                yield break;
                            }
                        }
                        break;
                    case EnumExtractOBBFileStatus.Copying:
                        {
                            SetProgress(EnumLaunchModule.ExtractOBB, PatchMgr.Inst.ExtractOBBFileProgress);
                        }
                        break;
                }

                // Yields only while work remains, so a success leaves the loop in the frame where
                // it was detected.
                if (!extractDone)
                {
                    yield return null;
                }
            }
        }
        else
        {
            // No extraction is needed, so this stage counts as complete and its 0.25 weight is
            // filled at once.
            SetProgress(EnumLaunchModule.ExtractOBB, 1f);
        }

        // Each yield on StartCoroutine waits for that coroutine to finish, so the game constants
        // load only after the build config. Every later step that reads build-config keys also
        // runs after it.
        yield return StartCoroutine(PatchMgr.Inst.LoadBuildConfig());
        yield return StartCoroutine(PatchMgr.Inst.LoadGameConst());

        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_step_2", new Dictionary<string, object>());

        // Starts loading IP information without waiting for it.
        IPCountryServiceMgr.Instance.StartLoadIPInfo();

        // Button labels are set here, after the build config has loaded and before any copy or
        // patch prompt.
        InitInfo();

        // 拷贝预处理资源
        if (PatchMgr.Inst.NeedCopySyncLoadResource())
        {
            SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_PREPARING_DATA"));

            Debugger.LogOutput("Begin copy syncload file....");
            SetProgress(EnumLaunchModule.CopyResource, 0f);
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_synccopy_start", new Dictionary<string, object>());

            // Starts the copy coroutine, passing this window to it, and polls it below the same
            // way the extraction is polled.
            StartCoroutine(PatchMgr.Inst.CopySyncLoadResource_New(this));
            var copyDone = false;
            while (!copyDone)
            {

                switch (PatchMgr.Inst.CopySyncLoadFileStatus)
                {
                    // Unlike the extraction stage, this one treats every Done result other than
                    // Succeeded or NoMoreDiskSpace as a failure and offers the new-version
                    // download.
                    case EnumCopySyncLoadFileStatus.Done:
                        {
                            if (PatchMgr.Inst.CopySyncLoadFileResult == EnumCopySyncLoadFileResult.Succeeded)
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_synccopy_end", new Dictionary<string, object>());
                                SetProgress(EnumLaunchModule.CopyResource, 1f);
                                copyDone = true;
                            }
                            else if (PatchMgr.Inst.CopySyncLoadFileResult == EnumCopySyncLoadFileResult.NoMoreDiskSpace)
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_synccopy_nospace", new Dictionary<string, object>());
                                ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_NOT_ENOUGH_SPACE"), null, () =>
                                {
                                    Quit();
                                }
                                );

                                yield break;
                            }
                            else
                            {
                                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startlaunch_synccopy_failed", new Dictionary<string, object>());
                                ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_SETUP_GAME_AGAIN"), () =>
                                {
                                    TryDownLoadNewVersion();
                                }, () =>
                                {
                                    Quit();
                                });
                                yield break;
                            }
                        }

                        break;

                    case EnumCopySyncLoadFileStatus.Copying:
                        {
                            // Copies the reported fraction straight into this stage's share of the
                            // bar.
                            SetProgress(EnumLaunchModule.CopyResource, PatchMgr.Inst.CopySyncLoadFileProgress);
                        }
                        break;

                }

                if (!copyDone)
                {
                    yield return null;
                }
            }
        }
        else
        {
            SetProgress(EnumLaunchModule.CopyResource, 1f);
        }

        // Both data stages are finished or skipped here, so the patch stage starts. Its progress
        // is reset to 0 before its coroutine begins.
        CheckPatch();

        TimeTracker.Instance.TraceEvent("StartLaunchCoroutine end");
    }

    /// <summary>
    /// Runs the patch check. A build whose version text is "Development Build" skips patching and
    /// launches at once. Otherwise PatchMgr.StartUp runs and its Status is polled every frame until
    /// Done. The loop shows status text and progress for each status and asks the player to confirm
    /// a download. After the loop, PatchMgr.Result picks between launching, sending the player to
    /// the store, or a prompt whose OK usually launches with the resources already present.
    /// </summary>
    private IEnumerator CheckPatchCoroutine()
    {
        TimeTracker.Instance.TraceEvent("CheckPatchCoroutine begin");

        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_step_1", new Dictionary<string, object>());

        // The flags set here are read later: DevelopmentBuild makes LaunchGameCoroutine skip the
        // IP config and server-group steps.
        if (CClientVersion.g_VersionInfo.Equals("Development Build"))
        {
            Launcher.Inst.SkipCodePath = true;
            Launcher.Inst.DevelopmentBuild = true;
            LaunchGame();
            yield break;
        }
        else
        {
            Launcher.Inst.DevelopmentBuild = false;
        }

        // Starts PatchMgr.StartUp without waiting; the loop below follows it through
        // PatchMgr.Inst.Status.
        StartCoroutine(PatchMgr.Inst.StartUp(this));

        var patched = false;

        while (true)
        {
            if (PatchMgr.Inst.Status == EnumPatchStatus.Done)
            {
                break;
            }
            else
            {
                switch (PatchMgr.Inst.Status)
                {
                    case EnumPatchStatus.CheckVersion:
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_CHECKING_UPDATE"));
                        SetProgress(EnumLaunchModule.PatchStartUp, 0f);
                        break;
                    case EnumPatchStatus.CheckPatchList:
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_DOWNLOADING_UPDATE_LIST"));
                        SetProgress(EnumLaunchModule.PatchStartUp, 0f);
                        break;
                    case EnumPatchStatus.ConfirmDownloadPatch:
                        {
                            // Picks the wording by size, where 1 MB is 1024 × 1024 bytes. Under 1
                            // MB the size is shown in KB, so 512000 bytes shows as 500.0. From 20
                            // MB up, a connection other than Wi-Fi gets the no-Wi-Fi warning, so
                            // 26214400 bytes shows as 25.0 MB. Every other size uses the plain MB
                            // prompt. OK always calls PatchMgr.ConfirmDownloadPatch and Cancel
                            // always quits.
                            if (PatchMgr.Inst.NeedDownloadSize < 1 * 1024 * 1024)
                            {
                                ShowMessageBox(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_NEED_DOWNLOAD_KB"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024).ToString("0.0")), () =>
                                {
                                    PatchMgr.Inst.ConfirmDownloadPatch();
                                }, () =>
                                {
                                    Quit();
                                });
                            }
                            else if (PatchMgr.Inst.NeedDownloadSize >= 20.0f * 1024 * 1024)
                            {
                                // 20Mb
                                if (NativeUtility.GetNetworkInfo() != (int)NetworkType.NT_WIFI)
                                {
                                    // Shown only for downloads of 20 MB or more when NativeUtility
                                    // reports a network type other than Wi-Fi; its text carries
                                    // the size in MB.
                                    ShowMessageBox(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_NO_WIFI_DOWNLOAD_TIP"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024 / 1024).ToString("0.0")), () =>
                                    {
                                        PatchMgr.Inst.ConfirmDownloadPatch();
                                    }, () =>
                                    {
                                        Quit();
                                    });
                                }
                                else
                                {
                                    ShowMessageBox(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_NEED_DOWNLOAD_MB"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024 / 1024).ToString("0.0")), () =>
                                    {
                                        PatchMgr.Inst.ConfirmDownloadPatch();
                                    }, () =>
                                    {
                                        Quit();
                                    });
                                }
                            }
                            else
                            {
                                ShowMessageBox(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_NEED_DOWNLOAD_MB"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024 / 1024).ToString("0.0")), () =>
                                {
                                    PatchMgr.Inst.ConfirmDownloadPatch();
                                }, () =>
                                {
                                    Quit();
                                });
                            }

                            patched = true;

                            // 0.1 of the patch stage marks the confirmation step. The download
                            // below fills the remaining 0.9.
                            SetProgress(EnumLaunchModule.PatchStartUp, 0.1f);
                            // Waits here until PatchMgr leaves ConfirmDownloadPatch. Without this
                            // wait, the outer loop would show the prompt again every frame while
                            // it is open.
                            while (PatchMgr.Inst.Status == EnumPatchStatus.ConfirmDownloadPatch)
                            {
                                yield return null;
                            }
                        }
                        break;
                    case EnumPatchStatus.DownloadPatch:
                        {
                            // Fraction downloaded, guarded against division by zero: a size of
                            // zero or less counts as complete. For example, 3 MB of 12 MB gives
                            // 0.25.
                            var progress = PatchMgr.Inst.NeedDownloadSize <= 0 ? 1 : (float)PatchMgr.Inst.DownloadedSize / PatchMgr.Inst.NeedDownloadSize;
                            // Uses the same 1 MB boundary as the confirmation prompt, so a
                            // download is shown in the same unit before and during the transfer.
                            if (PatchMgr.Inst.NeedDownloadSize < 1 * 1024 * 1024)
                            {
                                SetPatchMessage(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_DOWNLOADING_KB"), ((float)PatchMgr.Inst.DownloadedSize / 1024).ToString("0.0"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024).ToString("0.0")));
                            }
                            else
                            {
                                SetPatchMessage(string.Format(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_DOWNLOADING_MB"), ((float)PatchMgr.Inst.DownloadedSize / 1024 / 1024).ToString("0.0"), ((float)PatchMgr.Inst.NeedDownloadSize / 1024 / 1024).ToString("0.0")));
                            }

                            // Maps the download fraction into 0.1..1.0 of the stage: 0.25 becomes
                            // 0.1 + 0.225 = 0.325, or about 0.081 of the whole bar.
                            SetProgress(EnumLaunchModule.PatchStartUp, 0.1f + progress * 0.9f);
                        }
                        break;
                }

                // One status check per frame. A status without a case, such as any step other than
                // those listed, leaves the text and bar as they were.
                yield return null;
            }
        }

        if (PatchMgr.Inst.Status != EnumPatchStatus.Done)
        {
            ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_RESTART_GAME"), () =>
            {
                CheckPatch();
            }, () =>
            {
                Quit();
            });
        }
        else
        {
            // Decides what happens after patching. Only Succeeded launches with no prompt. Each
            // failure shows a message, and Cancel always quits.
            switch (PatchMgr.Inst.Result)
            {
                case EnumPatchResult.Succeeded:
                    SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_UPDATE_SUCCESS"));
                    SetProgress(EnumLaunchModule.PatchStartUp, 1f);
                    // Checks and marks the mini-client patch flag before launching.
                    if (!IsMiniClientPatched())
                    {
                        SetMiniClientPatched();
                    }
                    LaunchGame();
                    break;
                case EnumPatchResult.FailedNeedReinstall:
                    // A new app version is required: OK opens the store page and Cancel quits, and
                    // there is no route into the game.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_NEW_VERSION_AVAILABLE"), () =>
                    {
                        TryJump2AppStore();
                    }, () =>
                    {
                        Quit();
                    });
                    break;
                case EnumPatchResult.FailedDownloadRemoteVersion:
                    // Failure to fetch the remote version has no OK action; the only working
                    // button quits.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_GET_VERSION_DATA_FAIL"), null, () =>
                    {
                        Quit();
                    });
                    break;
                case EnumPatchResult.FailedDownloadPatchList:
                    // Failure to fetch the patch list still lets the player continue: OK launches
                    // with the resources already on disk.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_GET_VERSION_DATA_FAIL"), () =>
                    {
                        LaunchGame();
                    }, () =>
                    {
                        Quit();
                    });
                    break;
                case EnumPatchResult.FailedParsePatchList:
                    // Same choice as a failed patch-list download: launch with the existing
                    // resources or quit.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_GET_VERSION_DATA_FAIL"), () =>
                    {
                        LaunchGame();
                    }, () =>
                    {
                        Quit();
                    });
                    break;
                case EnumPatchResult.FailedDownloadPatch:
                    // A failed patch download also lets the player launch with the current
                    // resources.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_GET_VERSION_DATA_FAIL"), () =>
                    {
                        LaunchGame();
                    }, () =>
                    {
                        Quit();
                    });
                    break;
                case EnumPatchResult.FailedUnknown:
                    // An unknown patch error also offers launching anyway or quitting.
                    ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_UNKNOWN_ERROR"), () =>
                    {
                        LaunchGame();
                    }, () =>
                    {
                        Quit();
                    });
                    break;
            }
        }

        TimeTracker.Instance.TraceEvent("CheckPatchCoroutine end");
    }

    /// <summary>
    /// Outside development builds, first works out the server address through the IP config and
    /// then the server-group list. It then starts Launcher and shows its loading steps until Status
    /// becomes Done. The final Result decides between entering the game and a failure prompt whose
    /// only button quits.
    /// </summary>
    private IEnumerator LaunchGameCoroutine()
    {
        if (!Launcher.Inst.DevelopmentBuild)
        {
            // Order matters: CheckIPConfigVersion sets Utilities.ServerGroupID, which
            // CheckServerGroupIP needs to build its list URL. Either step may already have set
            // Launcher to Done and Failed.
            yield return StartCoroutine(CheckIPConfigVersion());
            yield return StartCoroutine(CheckServerGroupIP());
        }

        // Launcher starts only if the IP steps have not already marked it Done. When the address
        // could not be found, loading is skipped and the Failed result leads straight to the
        // failure prompt.
        if (Launcher.Inst.Status != EnumLauncherStatus.Done)
            StartCoroutine(Launcher.Inst.LaunchGameCoroutine());

        while (true)
        {
            if (Launcher.Inst.Status == EnumLauncherStatus.Done)
            {
                break;
            }
            else
            {
                switch (Launcher.Inst.Status)
                {
                    case EnumLauncherStatus.LoadGameLauncher:
                        // The first three loading steps set fixed points on this stage (0.02,
                        // 0.12, 0.15). Only resource preloading advances smoothly.
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOADING_BASIC_RESOURCES"));
                        SetProgress(EnumLaunchModule.LaunchGame, 0.02f);
                        break;
                    case EnumLauncherStatus.LoadCommon:
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOADING_BASIC_RESOURCES"));
                        SetProgress(EnumLaunchModule.LaunchGame, 0.12f);
                        break;
                    case EnumLauncherStatus.LoadMain:
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOADING_BASIC_RESOURCES"));
                        SetProgress(EnumLaunchModule.LaunchGame, 0.15f);
                        break;
                    case EnumLauncherStatus.PreloadResource:
                        SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOADING_GAME_DATA"));
                        // Maps preload progress into 0.15..1.0 of the stage; for example, 0.5
                        // gives 0.15 + 0.425 = 0.575.
                        SetProgress(EnumLaunchModule.LaunchGame, 0.15f + (Launcher.Inst.PreloadResourceProgress) * 0.85f);
                        break;
                }

                yield return null;
            }
        }

        if (Launcher.Inst.Status != EnumLauncherStatus.Done)
        {
            ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOAD_GAME_FAIL"), null, () =>
            {
                Quit();
            }
            );
        }
        else if (Launcher.Inst.Result == EnumLauncherResult.Succeeded)
        {
            // On success, sets the text and fills the bar before the launch UI root is destroyed.
            SetPatchMessage(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_ERTERING_GAME"));
            SetProgress(EnumLaunchModule.LaunchGame, 1f);
            // Destroys the launch UI, then tells Launcher the launch succeeded, then creates an
            // input event system for the game's UI.
            GameObject.Destroy(m_Root);
            Launcher.Inst.OnLaunchSucceeded();
            CreateEventSystem();
        }
        else
        {
            ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_LOAD_GAME_FAIL"), null, () =>
            {
                Quit();
            }
            );
        }
    }

    /// <summary>
    /// Creates an EventSystem with a StandaloneInputModule and marks it DontDestroyOnLoad, so UI
    /// input keeps working after later scene loads.
    /// </summary>
    public void CreateEventSystem()
    {
        var eventGo = new GameObject("EventSystem");
        eventGo.AddComponent<EventSystem>();
        eventGo.AddComponent<StandaloneInputModule>();
        DontDestroyOnLoad(eventGo);
    }

    /// <summary>
    /// Shows msg with the given actions and leaves the box's current title and button labels
    /// unchanged. A null action leaves that button without a handler.
    /// </summary>
    public void ShowMessageBox(string msg, Action okAction = null, Action cancelAction = null)
    {
        m_MessageBox.Show(msg, okAction, cancelAction);
    }

    public void CloseMessageBox()
    {
        m_MessageBox.Close();
    }

    /// <summary>
    /// Empty or null text hides the status line instead of showing a blank line.
    /// </summary>
    public void SetPatchMessage(string text)
    {
        if (!string.IsNullOrEmpty(text))
        {
            m_PatchMessageText.gameObject.SetActive(true);
            m_PatchMessageText.text = text;
        }
        else
        {
            m_PatchMessageText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sends a raw value to the bar and bypasses the stage weights. The next SetProgress call for a
    /// stage replaces it with the weighted sum.
    /// </summary>
    public void SetProgress(float progress)
    {
        m_ProgressBar.SetProgress(progress);
    }

    /// <summary>
    /// Stores the stage's value and redraws the bar with the weighted sum of all reported stages.
    /// Values are not clamped, so callers keep them within 0..1.
    /// </summary>
    public void SetProgress(EnumLaunchModule module, float progress)
    {
        m_CurProgressDic[module] = progress;
        m_ProgressBar.SetProgress(m_CurProgress);
    }

    private void Quit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Stops any earlier attempt before starting a new one, so pressing OK on repeated failure
    /// prompts never leaves two requests running.
    /// </summary>
    private void TryDownLoadNewVersion()
    {
        if (m_TryDownLoadCoroutine != null)
        {
            StopCoroutine(m_TryDownLoadCoroutine);
            m_TryDownLoadCoroutine = null;
        }

        m_TryDownLoadCoroutine = StartCoroutine(TryDownloadNewVersionCoroutine());
    }

    private string GetChannelName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Fetches a text file whose body is a link to a new app version. It tries the primary address
    /// first and the backup address only if that fails. A response counts as success only with no
    /// error and HTTP status 200. On success the body is opened as a URL and the app quits one
    /// frame later. If both requests fail, the coroutine ends without showing anything.
    /// </summary>
    private IEnumerator TryDownloadNewVersionCoroutine()
    {
        var url = string.Format(PatchMgr.Inst.GetBuildConfigWithDefaultValue("new_version_url", PUBLIC_NEW_VERSION_URL_TEMPLATE), GetChannelName());
        var www = UnityWebRequest.Get(url.MakeTimestampURL());
        yield return www.Send();
        // Needs both checks: an empty error alone still accepts non-200 responses.
        var succeeded = string.IsNullOrEmpty(www.error) && www.responseCode == 200;
        if (!succeeded)
        {
            url = string.Format(PatchMgr.Inst.GetBuildConfigWithDefaultValue("backup_new_version_url", BACKUP_PUBLIC_NEW_VERSION_URL_TEMPLATE), GetChannelName());
            www = UnityWebRequest.Get(url.MakeTimestampURL());
            yield return www.Send();
            succeeded = string.IsNullOrEmpty(www.error) && www.responseCode == 200;
        }

        if (succeeded)
        {
            // The response body is used as-is as the address to open, so the file must hold just
            // the link.
            Application.OpenURL(www.downloadHandler.text);
            yield return null;
            Application.Quit();
        }
    }

    /// <summary>
    /// Resets the patch stage to 0 before starting, so a retry from the restart prompt starts that
    /// part of the bar again.
    /// </summary>
    private void CheckPatch()
    {
        SetProgress(EnumLaunchModule.PatchStartUp, 0f);
        StartCoroutine(CheckPatchCoroutine());
    }

    /// <summary>
    /// Runs PatchMgr's cache cleanup, resets the launch stage to 0 and starts LaunchGameCoroutine.
    /// Every route into the game, including development builds and continuing after a patch
    /// failure, passes through here.
    /// </summary>
    private void LaunchGame()
    {
        TimeTracker.Instance.TraceEvent("LaunchGame begin");

        PatchMgr.Inst.RemoveGameCacheIfNeeded();
        SetProgress(EnumLaunchModule.LaunchGame, 0f);
        StartCoroutine(LaunchGameCoroutine());

        TimeTracker.Instance.TraceEvent("LaunchGame end");
    }

    /// <summary>
    /// Opens the store page and shows the same prompt again at once. If the player comes back to
    /// the app, OK opens the store again and Cancel quits.
    /// </summary>
    private void TryJump2AppStore()
    {
        NativeUtility.TryJump2AppStore();

        ShowMessageBox(GetLanguage_String(m_LocalData.m_Language, "LAUNCH_PATCH_NEW_VERSION_AVAILABLE"), () =>
        {
            TryJump2AppStore();
        }, () =>
        {
            Quit();
        });
    }

    private bool IsMiniClientPatched()
    {
        return true;
    }

    private void SetMiniClientPatched()
    {
    }

    /// <summary>
    /// Works out the game server host, port and group ID. It first reads the local IP config and
    /// resolves its server_ip_test host. It then downloads the remote config from the build-config
    /// key ipconfig_url. If that config's version is not older than the local one, it saves it,
    /// applies its values and resolves its server_ip_official host. A missing URL, a failed request
    /// or a parse error sets Launcher to Done and Failed, which stops the launch in
    /// LaunchGameCoroutine. The same happens if no server IP remains at the end.
    /// </summary>
    private IEnumerator CheckIPConfigVersion()
    {
        TimeTracker.Instance.TraceEvent("CheckIPConfigVersion begin");

        yield return StartCoroutine(PatchMgr.Inst.LoadLocalIPConfig());
        {
            // Values from the local config go in first, so the remote config only overrides what
            // it contains; if no remote config is applied, the local values remain.
            Utilities.ServerPort = Utilities.TryParseInt(PatchMgr.Inst.GetLocalIPConfigData("server_port"));
            Utilities.ServerGroupID = PatchMgr.Inst.GetLocalIPConfigData("server_group_id");
            var server_ip_test = PatchMgr.Inst.GetLocalIPConfigData("server_ip_test");
            Utilities.ServerHost = server_ip_test;
            // Waits for the host to be resolved. A failed resolution writes null into
            // Utilities.ServerIP, which the remote config may replace later.
            yield return StartCoroutine(ResolveServerIP(server_ip_test, (ip) =>
            {
                Utilities.ServerIP = ip;
            }));
        }

        var version = 1;
        // int.TryParse writes 0 to version when parsing fails, including when the value is
        // missing, so the starting value of 1 never survives a failed parse. With version 0, any
        // remote version of 0 or more is accepted.
        int.TryParse(PatchMgr.Inst.GetLocalIPConfigData("version"), out version);

        {
            // An empty or missing ipconfig_url counts as a failure; there is no default address
            // for this step.
            var url = PatchMgr.Inst.GetBuildConfigWithDefaultValue("ipconfig_url", string.Empty);
            if (!string.IsNullOrEmpty(url))
            {
                var www = UnityWebRequest.Get(url.MakeTimestampURL());
                yield return www.Send();
                yield return null;

                if (string.IsNullOrEmpty(www.error) && www.responseCode == 200)
                {
                    string remoteServerIP = null;

                    try
                    {
                        // Everything up to and including reading server_ip_official runs in this
                        // try. A remote config without that key throws KeyNotFoundException after
                        // the config has already been saved, and the catch marks the launch
                        // failed.
                        var ipConfigDic = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(www.downloadHandler.text);
                        string remoteVersionString = string.Empty;
                        if (ipConfigDic.TryGetValue("version", out remoteVersionString))
                        {
                            int remoteVersion = 0;
                            int.TryParse(remoteVersionString, out remoteVersion);

                            // Accepts a remote config that is newer than or equal to the local
                            // one: local 3 and remote 5 applies it, local 5 and remote 3 keeps the
                            // local values. A remote version that cannot be parsed counts as 0.
                            if (version <= remoteVersion)
                            {
                                PatchMgr.Inst.SaveIPConfig(ipConfigDic);

                                if (ipConfigDic.ContainsKey("server_port"))
                                {
                                    Utilities.ServerPort = Utilities.TryParseInt(ipConfigDic["server_port"]);
                                }

                                if (ipConfigDic.ContainsKey("server_group_id"))
                                {
                                    Utilities.ServerGroupID = ipConfigDic["server_group_id"];
                                }
                                else
                                {
                                    // The group ID is cleared when the remote config has none, so
                                    // CheckServerGroupIP skips the server list and keeps the
                                    // resolved IP.
                                    Utilities.ServerGroupID = string.Empty;
                                }

                                remoteServerIP = ipConfigDic["server_ip_official"];
                            }
                        }
                    }
                    catch(System.Exception ex)
                    {
                        // Logs the raw response text with the error message and marks the launch
                        // failed. No remote address is resolved, because remoteServerIP is still
                        // null.
                        Debugger.LogErrorFormat("CheckIPConfigVersion Error text: {0}, e.Message: {1}", www.downloadHandler.text, ex.Message);
                        Launcher.Inst.Status = EnumLauncherStatus.Done;
                        Launcher.Inst.Result = EnumLauncherResult.Failed;
                    }
                    

                    // The remote host is resolved only if it was read successfully.
                    // Utilities.ServerHost is updated first, then ServerIP is set by the callback.
                    if (!string.IsNullOrEmpty(remoteServerIP))
                    {
                        Utilities.ServerHost = remoteServerIP;
                        yield return StartCoroutine(ResolveServerIP(remoteServerIP, (ip) =>
                        {
                            Utilities.ServerIP = ip;
                        }));
                    }
                }
                else
                {
                    // A request error or a status other than 200 stops the launch the same way a
                    // missing URL does.
                    Launcher.Inst.Status = EnumLauncherStatus.Done;
                    Launcher.Inst.Result = EnumLauncherResult.Failed;
                }
            }
            else
            {
                Launcher.Inst.Status = EnumLauncherStatus.Done;
                Launcher.Inst.Result = EnumLauncherResult.Failed;
            }
        }

        // Final check: if neither host resolved to an address, the launch is marked failed, even
        // when the remote config was downloaded.
        if (string.IsNullOrEmpty(Utilities.ServerIP))
        {
            Launcher.Inst.Status = EnumLauncherStatus.Done;
            Launcher.Inst.Result = EnumLauncherResult.Failed;
        }

        TimeTracker.Instance.TraceEvent("CheckIPConfigVersion end");
    }

    /// <summary>
    /// Replaces the server address with a random entry from the server list of the current group.
    /// With no group ID it does nothing. If the download fails, it only logs the error, so the
    /// address from CheckIPConfigVersion stays in use.
    /// </summary>
    private IEnumerator CheckServerGroupIP()
    {
        if (string.IsNullOrEmpty(Utilities.ServerGroupID))
        {
            yield break;
        }

        var url = string.Format(GetServerListURLFormat(), Utilities.ServerGroupID);

        // Uses the older WWW API; yielding on it waits until the download finishes.
        var www = new WWW(url.MakeTimestampURL());
        yield return www;

        if (www.IsOK())
        {
            var serverListContent = www.text;
            var serverGroups = ParseServerGroups(serverListContent);
            SetupLoginIPAndPort(serverGroups);
            // The WWW object is disposed only on success; the failure branch only logs.
            www.Dispose();
        }
        else
        {
            Debug.LogErrorFormat("fail to download ServerGroupIP: url: {0}, error: {1}", url, www.error);
        }
    }

    /// <summary>
    /// 从这个地址下载服务器列表
    /// </summary>
    /// <returns>The URLF ormat.</returns>

    private string GetServerListURLFormat()
    {
        // The server_group_list_url build-config key replaces the default template when present.
        return PatchMgr.Inst.GetBuildConfigWithDefaultValue("server_group_list_url", SERVER_LIST_GROUP_S3_URL);
    }

    /// <summary>
    /// Parses text shaped as host:ports groups separated by ';', with ports separated by ','. For
    /// example, "a:1,2;b:3;" gives (a,1), (a,2) and (b,3), and the empty group after the last ';'
    /// is skipped. Anything after a second ':' in a group is ignored.
    /// </summary>
    private List<IPPort> ParseServerGroups(string content)
    {
        var serverGroups = new List<IPPort>();

        try
        {
            var groups = content.Split(';');
            foreach (var group in groups)
            {
                if (string.IsNullOrEmpty(group))
                {
                    continue;
                }

                // A group with no ':' has no info[1], so the IndexOutOfRangeException jumps to the
                // catch. The list returned then holds only the groups parsed before it.
                var info = group.Split(':');
                var ip = info[0];
                var portStr = info[1];
                var ports = portStr.Split(',');
                foreach (var port in ports)
                {
                    if (string.IsNullOrEmpty(port))
                    {
                        continue;
                    }

                    // Port text is converted with Utilities.TryParseInt, and no validation is done
                    // on the result here.
                    var ipPort = new IPPort
                    {
                        ip = ip, port = Utilities.TryParseInt(port)
                    };

                    serverGroups.Add(ipPort);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        return serverGroups;
    }

    /// <summary>
    /// Picks one entry with Utilities.GetUniformRandomRange and sets both ServerIP and ServerPort
    /// from it. An empty list leaves the current address unchanged. Exceptions are logged and
    /// swallowed, which also leaves the address as it was.
    /// </summary>
    private void SetupLoginIPAndPort(List<IPPort> serverGroups)
    {
        try
        {
            var groupCount = serverGroups.Count;
            if (groupCount == 0)
            {
                return;
            }

            var rangeIndex = Utilities.GetUniformRandomRange(groupCount);
            var ipPort = serverGroups[rangeIndex];
            Utilities.ServerIP = ipPort.ip;
            Utilities.ServerPort = ipPort.port;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Passes host to action unchanged when Utilities.IsIPValid accepts it as an address. Otherwise
    /// it runs up to Max_DNS_Retry DNS lookups one after another and stops at the first that
    /// returns an address. After three failed attempts, action receives null, and callers must
    /// handle that.
    /// </summary>
    private IEnumerator ResolveServerIP(string host, Action<string> action)
    {

        if (Utilities.IsIPValid(host))
        {
            action.Invoke(host);
        }
        else
        {
            string result = null;

            for (var i = 0; i < Max_DNS_Retry; i++)
            {
                // Each attempt is awaited before the next begins. The shared static wait handle
                // depends on this, because only one lookup may use it at a time.
                yield return StartCoroutine(ResolveIPInternal(host, (ip) =>
                {
                    result = ip;
                }));

                if (!string.IsNullOrEmpty(result))
                {
                    break;
                }
            }

            action.Invoke(result);
        }
    }

    /// <summary>
    /// Resolves host without blocking the main thread. It resets the shared signal and starts an
    /// asynchronous DNS query whose callback fills ipList. It then checks the signal once per
    /// frame. When the signal is set, it passes a random address from the list to action, or null
    /// if the list is empty.
    /// </summary>
    private IEnumerator ResolveIPInternal(string host, Action<string> action)
    {
        Wait_DNS_Done.Reset();
        var ipList = new List<string>();
        Dns.BeginGetHostAddresses(host, GetHostAddressesCallback, ipList);
        // WaitOne(0) only checks the signal and returns at once; waiting with a timeout here would
        // stall the frame.
        while (!Wait_DNS_Done.WaitOne(0))
        {
            yield return null;
        }

        // Takes the same lock as the callback so reading the list cannot overlap the callback
        // adding to it.
        lock (ipList)
        {
            var ip = GetRandomIP(ipList);
            action.Invoke(ip);
        }
    }

    /// <summary>
    /// Runs on a thread-pool thread when the DNS query ends. It adds each returned address as text
    /// to the list passed as the async state, under a lock on that list. A failed query throws from
    /// EndGetHostAddresses; the exception is logged and the list stays empty.
    /// </summary>
    private void GetHostAddressesCallback(IAsyncResult result)
    {
        try
        {
            var ipList = (List<string>)result.AsyncState;
            lock (ipList)
            {
                var ips = Dns.EndGetHostAddresses(result);
                if (ips != null)
                {
                    for (int i = 0, count = ips.Length; i < count; i++)
                    {
                        ipList.Add(ips[i].ToString());
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        finally
        {
            // Set in finally so the polling coroutine always stops, even after an exception.
            // Without it, a failed lookup would leave ResolveIPInternal waiting forever.
            Wait_DNS_Done.Set();
        }
    }

    /// <summary>
    /// Returns null for an empty list. Otherwise it returns a random entry: Random.Range with int
    /// arguments excludes the upper bound, so a list of 3 gives index 0, 1 or 2.
    /// </summary>
    private string GetRandomIP(List<string> ipList)
    {
        var count = ipList.Count;
        if (count == 0)
        {
            return null;
        }

        var index = UnityEngine.Random.Range(0, count);
        return ipList[index];
    }
}
