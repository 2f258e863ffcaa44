using System;
using System.IO;
using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh from example/, with its own saved prefs.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        Environment.SetEnvironmentVariable("PHOTON_SERVER", null);
        Environment.SetEnvironmentVariable("PHOTON_PING", null);
        PlayerLoop.Reset();
        Game.Start();
    }

    protected static void Do(string line) => Game.Command(line);
    protected static void Run(float seconds) => Game.Run(seconds);
    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static GameObject[] Named(string name) => PlayerLoop.Objects.Where(g => g.name == name).ToArray();

    /// <summary>A restart: the same saved prefs, a new run from the boot scene.</summary>
    protected static void Restart()
    {
        PlayerLoop.Reset();
        Game.Start();
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Run(0);
        Run(0);
    }

    protected static void EnterRoom(string room = "r")
    {
        Load("大厅");
        Do("type 房间创建框 " + room);
        Do("click 创建 创建房间");
    }

    /// <summary>In 多人游戏 after the countdown: the local player, the game's buttons shown.</summary>
    protected static GameObject SpawnPlayer()
    {
        EnterRoom();
        Run(5.1f);
        return Mine();
    }

    protected static GameObject Mine() =>
        GameObject.FindGameObjectsWithTag("姥爷tg").First(g => g.GetComponent<PhotonView>().IsMine);
}
