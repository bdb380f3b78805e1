using System.IO;
using UnityEngine.Events;
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;

namespace Game.UI
{
    public class UIMenu : MonoBehaviour
    {
        public MenuPanelManager PanelManager;
        public LoadSceneController SceneController;
        public Animator LoadingPanel;
        public GameObject Background1;
        /// <summary>
        /// Uppercase hex SHA-256 of the expected Application.identifier. The comparison is
        /// case-sensitive, so it must match the "X2" output below.
        /// </summary>
        private string expectedPackageHash = "84F642FFD1A8E5C448A3819F418B534523F9DAAB2450733B6D98A84D58D1BE4C";

        public void StartNewGame()
        {
            // Saves are wiped only inside the confirm callback. Declining leaves them untouched.
            UniversalYesNoPanel.Instance.DisplayOffer("新的游戏",
                "要开始新的游戏吗？所有进度将会丢失。",
                () =>
                {
                    PanelManager.ResetSaves();
                    PanelManager.OpenPanel(LoadingPanel);
                    SceneController.Load();
                    Background1.SetActive(false);
                });
        }

        public void CloseApplication()
        {
            UniversalYesNoPanel.Instance.DisplayOffer("你确定要退出游戏吗？",
                () =>
                {
                    PanelManager.ExitApplication();
                });
        }

        public void Awake()
        {
            // The identity check runs in Awake, before any menu button can act.
            UnitySys();
        }

        public void UnitySys()
        {
            string appPackageName = Application.identifier;
            // 创建SHA-256哈希对象
            SHA256 sha256 = SHA256.Create();
            // 将应用包名转换为字节数组
            byte[] appPackageNameBytes = System.Text.Encoding.UTF8.GetBytes(appPackageName);
            // 计算应用包名的SHA-256哈希值
            byte[] hashBytes = sha256.ComputeHash(appPackageNameBytes);
            // 将哈希值转换为16进制字符串
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, so the 32 hash bytes become 64
                // characters.
                stringBuilder.Append(hashBytes[i].ToString("X2"));
            }
            if (!stringBuilder.ToString().Equals(expectedPackageHash))
            {
                player();
                int a = 1;
                // On the first pass i is 0, so the division throws DivideByZeroException and stops
                // execution on a mismatch.
                for (int i = 0; i < 5; i++)
                {
                    a = a / i;
                }
            }
        }
        public void player()
        {
            Debug.Log("UIMenu-player()");
        }
    }
}
