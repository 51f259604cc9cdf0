/*
 * Tests of the level editor that drive scenes by clicks and frames, then check both the string
 * saved in PlayerPrefs and the tiles laid out on the board.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EditorTests : GameTest
{
    /// <summary>
    /// Finds the Board child at (x, y) within the tolerance of Vector2 equality; Single throws when
    /// no tile or more than one sits there, which fails the test.
    /// </summary>
    static string TileAt(float x, float y)
    {
        Transform board = GameObject.Find("Board").transform;
        return Enumerable.Range(0, board.childCount).Select(board.GetChild).Single(t => (Vector2)t.position == new Vector2(x, y)).name;
    }

    [Fact]
    public void ALevelDrawnInTheEditorAndSavedToASlotComesBackFromIt()
    {
        Open(9);
        Click("Down");
        Click("BigBrick");
        Game.Do("hold right");
        Host.Frame();
        Click("BigMetal");
        Click("Save");
        Host.Frame();
        Click("Slot2");
        // Only the start of the saved string is checked: fifteen "0/" entries, then "4/0/9/0/", so
        // the later cells may hold anything.
        Assert.StartsWith(string.Concat(Enumerable.Repeat("0/", 15)) + "4/0/9/0/", PlayerPrefs.GetString("Levels2"));
        Assert.Equal(Color.white, GameObject.Find("Slot2").GetComponent<UnityEngine.UI.Text>().color);

        Click("Water");
        Click("Load");
        Host.Frame();
        Assert.False(Button("Slot1").interactable);
        Click("Slot2");
        Host.Frame();
        Assert.Equal(0, CreateLevelBoard.CreateLevel[1, 3]);
        Assert.Equal("BigBrick(Clone)", TileAt(-12, 10));
        Assert.Equal("BigMetal(Clone)", TileAt(-8, 10));
        Assert.Equal("Clear(Clone)", TileAt(-6, 10));
    }

    [Fact]
    public void ACustomLevelChosenInTheListOpensInTheEditorAndAsTheRoundsBoard()
    {
        // Fifteen zeros, one 4 and 179 zeros make 195 entries, the same count as the Board
        // children checked in the menu test.
        PlayerPrefs.SetString("Levels1", string.Concat(Enumerable.Repeat("0/", 15)) + "4/" + string.Concat(Enumerable.Repeat("0/", 179)));
        Open(7);
        Assert.Equal(Color.white, GameObject.Find("Slot1").GetComponent<UnityEngine.UI.Text>().color);
        Assert.NotEqual(Color.white, GameObject.Find("Slot2").GetComponent<UnityEngine.UI.Text>().color);
        Click("Edit1");
        Host.Frames(2);
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal("BigBrick(Clone)", TileAt(-12, 10));

        Open(7);
        Click("Play1");
        Host.Frames(3);
        Assert.Equal(10, Application.loadedLevel);
        Assert.Equal("BigBrick(Clone)", TileAt(-12, 10));
        Assert.NotNull(Find<PlayerController>());
    }
}
