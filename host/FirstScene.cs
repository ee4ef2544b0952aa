// The engine's part of the start: the stand-in's paths and device, and the first scene's objects with their
// serialized fields wired as the scene holds them. Each root is built inactive, wired, then activated (Awake/OnEnable).
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds the launch scene in code: SetPaths points the engine's Application paths at one data
    /// directory and answers the device queries, while Load creates the objects and injects every
    /// reference a scene file would hold, by field name through Set.
    /// </summary>
    public static class FirstScene
    {
        public const string PatchWndName = "LaunchPatchWnd";

        // dataDir holds StreamingAssets (the start data), persistent/, cache/ and obb/.
        public static void SetPaths(string dataDir)
        {
            // Every path hangs off dataDir, so a dataDir of "/d" gives "/d/StreamingAssets",
            // "/d/persistent" and "/d/cache".
            Application.dataPath = dataDir;
            Application.streamingAssetsPath = Path.Combine(dataDir, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(dataDir, "persistent");
            Application.temporaryCachePath = Path.Combine(dataDir, "cache");
            Application.platform = RuntimePlatform.LinuxPlayer;

            // The device's expansion file is present and readable; the start data already holds its contents.
            string obb = Path.Combine(dataDir, "obb");
            // CreateDirectory does nothing when the directory already exists, so repeated runs are
            // harmless.
            Directory.CreateDirectory(obb);
            // The name follows main.1.<identifier>.obb, so an identifier of "com.x.y" yields
            // "main.1.com.x.y.obb".
            string main = Path.Combine(obb, "main.1." + Application.identifier + ".obb");
            if (!File.Exists(main))
            {
                // Creating and disposing at once writes a valid zip with no entries; the existence
                // check leaves an earlier file untouched.
                ZipFile.Open(main, ZipArchiveMode.Create).Dispose();
            }
            // The download manager looks in the same directory where the file was just made.
            GooglePlayObbDownloadManager.ExpansionDirectory = obb;
            foreach (string m in new[] { "canPathWrite", "canPathRead", "isFileReadable" })
            {
                // Each of the three method names gets the same predicate: true when the first
                // argument names an existing file or directory, false otherwise.
                AndroidJavaObject.RegisterAnswer("com.unity3d.plugin.downloader.UnityUtilities", m, a => File.Exists((string)a[0]) || Directory.Exists((string)a[0]));
            }
            // The device's content-moderation SDK and the game's billing plugin.
            EnvSDK.EnvSDKJava.Register();
            GooglePlayBilling.GooglePaymentUtil.Install();
        }

        // Creates the scene: the analytics managers, then the launch root, torn down after launch (CLaunchCtrl wakes last).
        public static GameObject Load()
        {
            // Root returns an inactive object, so these managers' Awake waits until SetActive on
            // the next lines.
            GameObject playFab = Root("PlayFab");
            playFab.AddComponent<PlayFabLoginManager>();
            playFab.AddComponent<PlayFabCacheManager>();
            playFab.AddComponent<PlayFabManager>();
            // The analytics managers become active before the launch root is even built, so their
            // Awake and OnEnable run ahead of every launch component.
            playFab.SetActive(true);

            GameObject root = Root("Launch");
            Canvas canvas = root.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            root.AddComponent<CanvasScaler>();
            root.AddComponent<GraphicRaycaster>();
            GameObject eventSystem = Child("EventSystem", root);
            eventSystem.AddComponent<EventSystem>();
            eventSystem.AddComponent<StandaloneInputModule>();

            RawImage logo = Ui("Logo", root).AddComponent<RawImage>();

            GameObject wndGo = Ui(PatchWndName, root);
            CLaunchPatchWnd wnd = wndGo.AddComponent<CLaunchPatchWnd>();
            CNewLoadingWnd loading = Ui("NewLoading", wndGo).AddComponent<CNewLoadingWnd>();
            Text message = Label("PatchMessage", wndGo);
            CLaunchMessageBox box = MessageBox(wndGo);
            CLaunchProgressBar bar = Ui("ProgressBar", root).AddComponent<CLaunchProgressBar>();
            Image mask = Ui("Mask", bar.gameObject).AddComponent<Image>();
            // The mask is wired while the root is still inactive, so the field is set before the
            // progress bar wakes.
            Set(bar, "m_Mask", mask);

            Set(wnd, "m_NewLoading", loading);
            Set(wnd, "m_PatchMessageText", message);
            Set(wnd, "m_MessageBox", box);
            Set(wnd, "m_ProgressBar", bar);
            Set(wnd, "m_Root", root);

            GameObject cards = Ui("Cards", loading.gameObject);
            // The x position is i*60-120, giving -60, 0 and 60, three cards centred on the parent.
            for (int i = 1; i <= 3; i++)
            {
                Ui("Card" + i, cards).GetComponent<RectTransform>().anchoredPosition = new Vector2(i * 60f - 120f, 0f);
            }
            GameObject templates = Child("CaiDanTemplates", loading.gameObject);
            // All 14 templates start inactive under one parent whose transform is handed to the
            // loading window as the template list.
            for (int i = 1; i <= 14; i++)
            {
                Child("jiazai_kapai_caidan" + i, templates).SetActive(false);
            }
            GameObject effect = Child("CaiDanTeXiao", loading.gameObject);
            effect.SetActive(false);
            Set(loading, "m_CardsRT", cards.GetComponent<RectTransform>());
            Set(loading, "m_CaiDanRoot", Child("CaiDanRoot", loading.gameObject).transform);
            Set(loading, "m_CaiDanTemplateList", templates.transform);
            Set(loading, "m_CaiDanTeXiaoTemplate", effect);
            Set(loading, "m_MainCamera", Child("Camera", loading.gameObject).AddComponent<Camera>());

            CLaunchCtrl ctrl = Child("LaunchCtrl", root).AddComponent<CLaunchCtrl>();
            Set(ctrl, "m_Calvirel163Logo", logo);
            Set(ctrl, "m_LaunchWnd", wnd);
            Set(ctrl, "m_LaunchProgressBar", bar);
            // Activating the root wakes the whole hierarchy only after every Set above has run;
            // the message box stays asleep because it was deactivated itself.
            root.SetActive(true);
            return root;
        }

        static CLaunchMessageBox MessageBox(GameObject parent)
        {
            GameObject go = Ui("MessageBox", parent);
            // The box is deactivated on its own, so it stays hidden and its components do not wake
            // when the launch root activates.
            go.SetActive(false);
            go.AddComponent<Image>();
            CLaunchMessageBox box = go.AddComponent<CLaunchMessageBox>();
            Set(box, "m_MessageText", Label("Message", go));
            Set(box, "m_TitleText", Label("Title", go));
            Text okText;
            Text cancelText;
            // OK and Cancel mirror each other at x -150 and 150 on the same row, y -120.
            Set(box, "m_OkButton", Button("OkButton", go, new Vector3(-150f, -120f, 0f), out okText));
            Set(box, "m_OkText", okText);
            Set(box, "m_CancelButton", Button("CancelButton", go, new Vector3(150f, -120f, 0f), out cancelText));
            Set(box, "m_CancelText", cancelText);
            return box;
        }

        /// <summary>
        /// The label comes back through out because callers wire the Text into a separate field
        /// from the button.
        /// </summary>
        static CLaunchButton Button(string name, GameObject parent, Vector3 position, out Text label)
        {
            GameObject go = Ui(name, parent);
            go.transform.localPosition = position;
            go.AddComponent<Image>();
            go.AddComponent<Button>();
            label = Label("Text", go);
            return go.AddComponent<CLaunchButton>();
        }

        static Text Label(string name, GameObject parent)
        {
            return Ui(name, parent).AddComponent<Text>();
        }

        static GameObject Root(string name)
        {
            // A new GameObject starts active; switching it off before any component is added keeps
            // Awake from running until the caller activates it.
            GameObject go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        static GameObject Child(string name, GameObject parent)
        {
            GameObject go = new GameObject(name);
            // Passing false keeps local position, rotation and scale as set rather than
            // recomputing them to hold the world pose.
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        static GameObject Ui(string name, GameObject parent)
        {
            // UI objects get a RectTransform at construction; Child gives plain Transforms to
            // non-UI objects such as the camera.
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        // Sets a [SerializeField] as the scene file would.
        static void Set(object component, string field, object value)
        {
            // NonPublic reaches private [SerializeField] fields, but only those declared on the
            // runtime type itself; a private field of a base class is not found.
            FieldInfo f = component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null)
            {
                // A renamed or missing field fails loudly here instead of leaving a null that
                // would only surface at runtime.
                throw new MissingFieldException(component.GetType().Name, field);
            }
            f.SetValue(component, value);
        }
    }
}
