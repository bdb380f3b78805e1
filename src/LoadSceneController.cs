using System.Collections;
using System.Threading;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Game.UI;

public class LoadSceneController : MonoBehaviour
{
    public Constants.Scenes SceneToLoad;
    public Constants.MenuState MenuState;
    public AsyncSceneLoader Loader;
    public float Delay;

    /// <summary>
    /// Runs as a coroutine. If the bundle fails to load, it logs and stops, so nothing is
    /// instantiated.
    /// </summary>
    private IEnumerator Start()
    {
        var filePath = Path.Combine(Application.streamingAssetsPath, "unity_builtin_extra" );
        var bundleLoadRequest = AssetBundle.LoadFromFileAsync(filePath);
        yield return bundleLoadRequest;
        var myLoadedAssetBundle = bundleLoadRequest.assetBundle;
        if (myLoadedAssetBundle == null)
        {
            Debug.Log("Failed to load AssetBundle!");
            yield break;
        }
        var assetLoadRequest = myLoadedAssetBundle.LoadAssetAsync<GameObject>("unity_builtin_extra");
        yield return assetLoadRequest;
        GameObject prefab = assetLoadRequest.asset as GameObject;
        GameObject.Instantiate(prefab);
        // Unload(false) frees the bundle but keeps the instantiated object and the assets it
        // already loaded.
        myLoadedAssetBundle.Unload(false);
    }
	
    public void Load()
	{
        // The ad is shown only before the Game scene. Every scene waits Delay seconds before
        // loading.
        if (SceneToLoad.Equals(Constants.Scenes.Game))
        {
            AdsManager.ShowFullscreenAd();
        }
        Invoke("DelayLoad", Delay);
	}

    private void DelayLoad()
	{
        if (Loader)
            Loader.LoadScene(SceneToLoad.ToString());
		else
		{
            Thread.Sleep(500);
			// None leaves the current MApplication.MenuState unchanged. This applies only when no
			// Loader is assigned.
			if (MenuState != Constants.MenuState.None)
				MApplication.MenuState = MenuState;
            SceneManager.LoadScene(SceneToLoad.ToString());
		}
	}
}
