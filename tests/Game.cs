using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, as the engine is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the console start does (its scene builders, a frame after each click) on a
/// fresh install, optionally with saved progress; fails the test if a script threw.
/// </summary>
public sealed class Game : IDisposable
{
    public Game(params (string key, int value)[] saved) : this(null, saved) { }

    public Game(Action saving, params (string key, int value)[] saved)
    {
        Engine.Reset();
        HomeManager.IsCardSelection = HomeManager.iSPlayingopen = false;
        StoreManagerScript.IsCoinStore = StoreManagerScript.IsCardStore = false;
        Glob.isnoti = false;
        saving?.Invoke();
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Scenes.Register();
        Engine.LoadFirstScene();
        Engine.Frame();
    }

    /// <summary>From home past the tutorial into a round of that many cards, up to its first ball.</summary>
    public static Game Round(int cards, params (string key, int value)[] saved)
    {
        var game = new Game(new[] { ("Tutorial", 1), ("Levelno", cards) }.Concat(saved).ToArray());
        game.Click("PlayButton");
        game.Wait(0.7f);
        game.Click("Card" + cards);
        game.Wait(0.7f);
        Assert.Equal(cards, Application.loadedLevel);
        game.Wait(8.7f);
        return game;
    }

    public void Click(string name)
    {
        Assert.Null(Engine.Click(name));
        Engine.Frame();
    }

    public void Wait(float seconds) => Engine.Run(seconds);

    public void Key(KeyCode key)
    {
        Engine.HoldKey(key);
        Engine.Frame();
    }

    public static GameObject Get(string name) => Engine.Objects.First(g => g.name == name);

    public static bool Shown(string name) => GameObject.Find(name) != null;

    public static string Text(string name) => Get(name).GetComponent<Text>().text;

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static bool Interactable(string name) => Get(name).GetComponent<Button>().interactable;

    public static MainGameCard1Script Manager => Get("SceneManagerCard1").GetComponent<MainGameCard1Script>();

    /// <summary>The numbers drawn so far, as the ball sprites name them.</summary>
    public static List<string> Balls() =>
        Enumerable.Range(0, Get("AllBall").transform.childCount)
            .Select(i => Get("AllBall").transform.GetChild(i).GetComponent<Image>().sprite.name).ToList();

    /// <summary>The number on a card's cell.</summary>
    public static string Number(int card, int cell) => Text("Card" + card + "Cell" + cell + "No");

    /// <summary>Daubs a cell as if its number had been drawn.</summary>
    public void Daub(int card, int cell)
    {
        var drawn = card == 1 ? Manager.ansnamelist : card == 2 ? Manager.ansnamelist2 : card == 3 ? Manager.ansnamelist3 : Manager.ansnamelist4;
        if (!drawn.Contains(Number(card, cell))) drawn.Add(Number(card, cell));
        Click("Card" + card + "Cell" + cell);
    }

    /// <summary>What the game printed while doing that.</summary>
    public static string Output(Action doing)
    {
        var log = new System.IO.StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try { doing(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    public void Dispose() => Assert.Empty(Engine.Errors);
}
