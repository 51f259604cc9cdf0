using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start does, on new saved values kept in memory, and drives it as
/// the player would; it fails if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        TextLibrary.option = 0;
        TextLibrary.lang = 0;
        CreateLevelBoard.CreateLevel = new int[13, 15];
        Game.Start(null);
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        Assert.Empty(Host.Errors);
    }

    /// <summary>Starts again on the saved values, as a new run of the program, whose statics are new.</summary>
    protected static void Restart()
    {
        TextLibrary.option = 0;
        TextLibrary.lang = 0;
        Open(0);
    }

    protected static void Open(int scene, int frames = 1)
    {
        Host.Load(scene);
        Host.Frames(frames);
    }

    protected static void Click(string name)
    {
        Assert.Equal("", Game.Do("click " + name));
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static Button Button(string name)
    {
        return GameObject.Find(name).GetComponent<Button>();
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    /// <summary>A round on a field without terrain tiles.</summary>
    protected static LevelManager Round(int scene)
    {
        Open(scene);
        return ClearBoard();
    }

    protected static LevelManager ClearBoard()
    {
        Transform board = GameObject.Find("Board").transform;
        for (int i = 0; i < board.childCount; i++) Object.Destroy(board.GetChild(i).gameObject);
        Host.Frame();
        return Find<LevelManager>();
    }

    /// <summary>Runs frames until an enemy tank has come out of its spawner and started.</summary>
    protected static EnemyController Enemy()
    {
        for (int i = 0; i < 200 && Find<EnemyController>() == null; i++) Host.Frame();
        Host.Frame();
        return Find<EnemyController>();
    }
}
