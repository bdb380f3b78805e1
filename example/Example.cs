using Game.UI;
using UnityEngine;

// The engine's part: it creates, wakes, wires and starts the menu scene.
public static class Example
{
    public static void Main()
    {
        // Created before the menu, so its Awake fills UniversalYesNoPanel.Instance before the menu
        // exists.
        new GameObject().AddComponent<UniversalYesNoPanel>();
        var controller = new GameObject().AddComponent<LoadSceneController>();
        controller.SceneToLoad = Constants.Scenes.Game;
        var menu = new GameObject().AddComponent<UIMenu>();
        // These fields are set after AddComponent has already run the menu's Awake.
        menu.PanelManager = new GameObject().AddComponent<MenuPanelManager>();
        menu.SceneController = controller;
        menu.LoadingPanel = new GameObject().AddComponent<Animator>();
        menu.Background1 = new GameObject();
        controller.StartCoroutine("Start");
    }
}
