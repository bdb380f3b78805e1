using UnityEngine;

namespace Game.UI
{
    public class MenuPanelManager : MonoBehaviour
    {
        public void OpenPanel(Animator panel)
        {
            panel.gameObject.SetActive(true);
        }

        public void ResetSaves()
        {
            // Deletes every stored preference, not only save data.
            PlayerPrefs.DeleteAll();
        }

        public void ExitApplication()
        {
            Application.Quit();
        }
    }
}
