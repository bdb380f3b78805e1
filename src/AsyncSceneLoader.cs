using UnityEngine;
using UnityEngine.SceneManagement;

public class AsyncSceneLoader : MonoBehaviour
{
    public void LoadScene(string sceneName)
    {
        // The returned operation is dropped, so nothing here tracks when the load finishes.
        SceneManager.LoadSceneAsync(sceneName);
    }
}
