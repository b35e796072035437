// Stand-in for the Unity engine, not Unity: the UI, web request and scene members the scripts call.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount;
    }

    public class RawImage : Component
    {
        public Texture texture;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        string url;
        public bool isNetworkError;
        public string error;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri) => new UnityWebRequest { url = uri };

        public AsyncOperation Send()
        {
            downloadHandler.text = Encoding.UTF8.GetString(WWW.Get(url, out error));
            isNetworkError = error != null;
            return new AsyncOperation();
        }
    }

    public class DownloadHandler
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    // The scenes that Application.LoadLevel builds, by name; the host registers them.
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    }
}
