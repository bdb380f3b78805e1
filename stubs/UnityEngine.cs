// Stand-in for the Unity engine: it draws nothing and writes what the engine would do.
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            Console.WriteLine("Instantiated " + original.name);
            // Unity names the clone with a (Clone) suffix; this shallow copy keeps the original
            // name.
            return (T)original.MemberwiseClone();
        }

        public static implicit operator bool(Object obj) => obj != null;
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            component.Call("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal object Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            // This blocks the thread, unlike Unity, which returns at once and calls the method
            // later.
            System.Threading.Thread.Sleep((int)(time * 1000));
            Call(methodName);
        }

        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)Call(methodName);
            // Runs the routine to its end at once; Unity resumes it across frames.
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Animator : Component
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static string identifier => "com.DefaultCompany.Program";
        public static string streamingAssetsPath = "StreamingAssets";

        public static void Quit() => Console.WriteLine("Application quit");
    }

    public static class PlayerPrefs
    {
        public static void DeleteAll() => Console.WriteLine("PlayerPrefs deleted");
    }

    public class AssetBundle
    {
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) =>
            new AssetBundleCreateRequest { assetBundle = File.Exists(path) ? new AssetBundle() : null };

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object, new() =>
            new AssetBundleRequest { asset = new T { name = name } };

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }

    public class AssetBundleCreateRequest
    {
        public AssetBundle assetBundle;
    }

    public class AssetBundleRequest
    {
        public Object asset;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => System.Console.WriteLine("Loaded scene " + sceneName);

        public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);
    }
}
