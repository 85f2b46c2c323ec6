/*
 * Drives the game through Program.Load and Program.Frame as the console would. It then checks the
 * scene name, the player's score and position, the enemy's destination and the objects left in the
 * scene. All state is static, so each test begins by loading a scene, which clears the object
 * list.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static readonly string[] levels = { "level", "level2", "level3" };

    /// <summary>
    /// Reads puan dynamically, because each level's script is a different class.
    /// </summary>
    static int Puan() => ((dynamic)Program.Find<Rigidbody>().GetComponent<MonoBehaviour>()).puan;

    [Fact]
    public void MenuShowsTheGreetingAndItsButtonsLoadOrQuit()
    {
        Program.Load("baslangic");
        Assert.Equal("Merhaba Kerem", Program.Find<TMP_Text>().text);
        Program.Frame("DigerSahne");
        Assert.Equal("level", Program.scene);
        Program.Load("game over");
        Program.Frame("Menu");
        Assert.Equal("baslangic", Program.scene);

        var log = new StringWriter();
        Console.SetOut(log);
        // Cikis is expected to request a quit, so Main must stop before it reads DigerSahne, and
        // the scene stays on the menu.
        Console.SetIn(new StringReader("Cikis\nDigerSahne\n"));
        Program.Main();
        Assert.Equal("baslangic", Program.scene);
        Assert.Contains("cikis yapildi", log.ToString());
    }

    [Theory]
    [InlineData("UpArrow", 0, 1)]
    [InlineData("DownArrow", 0, -1)]
    [InlineData("LeftArrow", -1, 0)]
    [InlineData("RightArrow", 1, 0)]
    public void ArrowKeysRollTheBallAndTheEnemyFollows(string key, int x, int z)
    {
        foreach (var level in levels)
        {
            Program.Load(level);
            Program.Frame(key);
            Program.Frame(key);
            // An empty line holds no key but still runs Update, FixedUpdate and the position step.
            Program.Frame("");
            // Vectors are compared as text, rounded to four decimals by ToString, because Vector3
            // has no equality and the floats carry rounding error.
            Assert.Equal((new Vector3(x, 0, z) * 0.002f).ToString(), Program.Find<Rigidbody>().transform.position.ToString());
            Assert.Equal((new Vector3(x, 0, z) * 0.0012f).ToString(), Program.Find<NavMeshAgent>().destination.ToString());

            Program.Load(level);
            Program.Frame(key);
            // held is cleared only when the next Frame starts, so this extra FixedUpdate still
            // sees the key pressed.
            Program.Find<Rigidbody>().gameObject.SendMessage("FixedUpdate");
            Assert.Equal((new Vector3(x, 0, z) * 0.04f).ToString(), Program.Find<Rigidbody>().velocity.ToString());
        }
    }

    [Theory]
    [InlineData("level", 8, "level2")]
    [InlineData("level2", 17, "level3")]
    [InlineData("level3", 25, "final")]
    public void PickupsCountAndTheLastOneLoadsTheNextLevel(string level, int count, string next)
    {
        Program.Load(level);
        for (var i = 1; i < count; i++)
            Program.Frame("puan");
        Assert.Equal(level, Program.scene);
        Assert.Equal(count - 1, Puan());
        // Each fake puan contact must have been removed from the scene once it was counted.
        Assert.DoesNotContain(SceneManager.objects, g => g.tag == "puan");
        Program.Frame("puan");
        Assert.Equal(next, Program.scene);
    }

    [Theory]
    [InlineData("dusman", "game over")]
    [InlineData("Escape", "baslangic")]
    public void TheEnemyOrEscapeLeavesEachLevel(string word, string scene)
    {
        foreach (var level in levels)
        {
            Program.Load(level);
            Program.Frame(word);
            Assert.Equal(scene, Program.scene);
        }
    }

    [Fact]
    public void AnUntaggedContactChangesNothing()
    {
        Program.Load("level");
        Program.Frame("duvar");
        Assert.Equal("level", Program.scene);
        Assert.Equal(0, Puan());
    }
}
