using System;
using System.IO;
using Game.UI;
using UnityEngine;
using Xunit;

// Behind the package check: the menu is wired by hand, never woken.
public class MenuTests
{
    /// <summary>
    /// Line ends are fixed to \n so the expected logs match on every platform.
    /// </summary>
    private readonly StringWriter output = new StringWriter { NewLine = "\n" };

    public MenuTests()
    {
        // xUnit builds a new instance for each test, so each test logs into a fresh writer.
        Console.SetOut(output);
        // Static state carries over between tests, so it is reset here.
        MApplication.MenuState = Constants.MenuState.None;
    }

    private string Log => output.ToString();

    private static UIMenu Menu()
    {
        // Sets UniversalYesNoPanel.Instance, which the tests answer through.
        new GameObject().AddComponent<UniversalYesNoPanel>();
        // Built with new rather than AddComponent, so UIMenu's Awake never runs.
        var menu = new UIMenu
        {
            PanelManager = new GameObject().AddComponent<MenuPanelManager>(),
            SceneController = new GameObject().AddComponent<LoadSceneController>(),
            LoadingPanel = new GameObject().AddComponent<Animator>(),
            Background1 = new GameObject()
        };
        menu.SceneController.MenuState = Constants.MenuState.Main;
        menu.LoadingPanel.gameObject.SetActive(false);
        return menu;
    }

    [Fact]
    public void StartInstantiatesThePrefabOnlyWhenTheBundleExists()
    {
        // An empty temporary folder, so the bundle is missing on the first Start.
        Application.streamingAssetsPath = Directory.CreateTempSubdirectory().FullName;
        var controller = Menu().SceneController;
        controller.StartCoroutine("Start");
        Assert.Equal("Failed to load AssetBundle!\n", Log);
        // The stub only checks that the file exists, so empty content is enough.
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "unity_builtin_extra"), "");
        controller.StartCoroutine("Start");
        // The log still holds the first run's line, hence EndsWith.
        Assert.EndsWith("!\nInstantiated unity_builtin_extra\n", Log);
    }

    [Fact]
    public void StartNewGameWipesSavesAndLoadsTheGameOnlyOnYes()
    {
        var menu = Menu();
        menu.SceneController.SceneToLoad = Constants.Scenes.Game;
        menu.StartNewGame();
        UniversalYesNoPanel.Instance.No();
        Assert.Equal("", Log);
        menu.StartNewGame();
        UniversalYesNoPanel.Instance.Yes();
        Assert.Equal("PlayerPrefs deleted\nFullscreen ad shown\nLoaded scene Game\n", Log);
        Assert.True(menu.LoadingPanel.gameObject.activeSelf);
        Assert.False(menu.Background1.activeSelf);
        Assert.Equal(Constants.MenuState.Main, MApplication.MenuState);
    }

    [Fact]
    public void CloseApplicationQuitsOnlyOnYes()
    {
        var menu = Menu();
        menu.CloseApplication();
        UniversalYesNoPanel.Instance.No();
        Assert.Equal("", Log);
        menu.CloseApplication();
        UniversalYesNoPanel.Instance.Yes();
        Assert.Equal("Application quit\n", Log);
    }

    [Fact]
    public void LoadThroughALoaderShowsNoAdAndKeepsTheMenuState()
    {
        var controller = Menu().SceneController;
        controller.Loader = new GameObject().AddComponent<AsyncSceneLoader>();
        controller.Load();
        Assert.Equal("Loaded scene Menu\n", Log);
        Assert.Equal(Constants.MenuState.None, MApplication.MenuState);
    }

    [Fact]
    public void AwakeRefusesThisPackage()
    {
        // Awake runs inside AddComponent, so the exception surfaces there.
        Assert.Throws<DivideByZeroException>(() => new GameObject().AddComponent<UIMenu>());
        Assert.Equal("UIMenu-player()\n", Log);
    }
}
