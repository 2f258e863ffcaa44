/*
 * Drives the boot and lobby scenes through the shared GameTest helpers: text commands, simulated
 * time and direct network calls, then checks on the visible UI, saved prefs, scene name and
 * network state. The PHOTON_SERVER environment variable is set before the first frame to choose
 * whether the boot connection succeeds. Persistence tests quit and then call Restart, which keeps
 * the prefs file set up in the constructor, so values saved before the restart are read after it.
 * Room tests expect the lobby to stay in 大厅 whenever nothing is created or joined.
 */
using System;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LobbyTests : GameTest
{
    [Fact]
    public void ConnectsAtStartAndEntersTheLobby()
    {
        // Run(0) runs the boot scene's first frame, where the connection attempt is made and its
        // result shown.
        Run(0);
        var text = Get<Text>("连接文本");
        Assert.Equal(("连接成功正在进入游戏....", Color.green), (text.text, text.color));
        Assert.True(Get<AudioSource>("检测").isPlaying);
        Assert.False(Named("重试")[0].activeSelf);
        // At 6.9 seconds the scene is still the boot scene; the switch to 大厅 falls between 6.9 and
        // 7.1 seconds.
        Run(6.9f);
        Assert.Equal(Game.Boot, Game.scene);
        Run(0.2f);
        Assert.Equal("大厅", Game.scene);
    }

    [Fact]
    public void ServerDownAtBootShowsRetryAndQuits()
    {
        // Set before the first frame so the connection attempt at Run(0) fails.
        Environment.SetEnvironmentVariable("PHOTON_SERVER", "down");
        Run(0);
        var text = Get<Text>("连接文本");
        Assert.Equal(("连接失败正在退出.....", Color.red), (text.text, text.color));
        Assert.True(Find("重试").activeSelf);
        // Quit happens between 1.8 and 2.0 seconds after the failure.
        Run(1.8f);
        Assert.False(Application.quit);
        Run(0.2f);
        Assert.True(Application.quit);
        // The restart runs with the server still down, so the failure screen and its 重试 button are
        // back. The variable is cleared only afterwards, so the retry itself connects.
        Restart();
        Run(0);
        Environment.SetEnvironmentVariable("PHOTON_SERVER", null);
        Find("重试").SendMessage("开始重试");
        Assert.Equal("正在重试.....", Get<Text>("连接文本").text);
        Assert.True(PhotonNetwork.IsConnected);
        // 7.1 seconds after the retry covers the same delay as a normal boot and reaches 大厅
        // without quitting.
        Run(7.1f);
        Assert.Equal((false, "大厅"), (Application.quit, Game.scene));
    }

    [Fact]
    public void PlayerNameIsSavedShownAndDeleted()
    {
        Load("大厅");
        Assert.Equal("无", Get<Text>("当前名称").text);
        Do("type 名字输入框 Ann");
        Do("click 保存名称 保存");
        Run(0.1f);
        Assert.Equal("Ann", Get<Text>("当前名称").text);
        Restart();
        Load("大厅");
        Run(0.1f);
        Assert.Equal("Ann", Get<Text>("当前名称").text);
        // Deleting the name also quits; after the restart the key is gone from the same prefs
        // file.
        Do("click 删除名称 删除");
        Assert.True(Application.quit);
        Restart();
        Assert.False(PlayerPrefs.HasKey("名字"));
    }

    [Fact]
    public void ClearAllDataRemovesEveryKeyAndQuits()
    {
        Load("大厅");
        Do("type 名字输入框 Ann");
        Do("click 保存名称 保存");
        Do("click 清除数据 清除");
        Assert.True(Application.quit);
        Restart();
        // Clearing must also remove the FPS switch key 是否开启, not only the name this test wrote.
        Assert.False(PlayerPrefs.HasKey("名字") || PlayerPrefs.HasKey("是否开启"));
    }

    [Fact]
    public void FpsCounterIsCappedAt60AndColoured()
    {
        Load("大厅");
        Assert.Equal(60, Application.targetFrameRate);
        // 1.05 seconds gives one reading at the capped 60, shown white.
        Run(1.05f);
        Assert.Equal(("FPS:60.00", Color.white), (Get<Text>("FPS").text, Get<Text>("FPS").color));
        // At 16 fps the counter turns yellow and at 15 fps red. The 2.1-second runs let a full
        // reading pass at each new rate.
        Application.targetFrameRate = 16;
        Run(2.1f);
        Assert.Equal(("FPS:16.00", Color.yellow), (Get<Text>("FPS").text, Get<Text>("FPS").color));
        Application.targetFrameRate = 15;
        Run(2.1f);
        Assert.Equal(Color.red, Get<Text>("FPS").color);
    }

    [Fact]
    public void FpsSwitchComesBackAfterRestart()
    {
        Load("大厅");
        // Toggling turns the counter off; after quitting and restarting, the off state comes back
        // from 是否开启 = 否.
        Do("toggle FPS开关");
        Do("click 退出 Quit");
        Restart();
        Load("大厅");
        Run(0.1f);
        Assert.False(Get<Toggle>("FPS开关").isOn);
        Assert.Equal("否", PlayerPrefs.GetString("是否开启"));
    }

    [Fact]
    public void CreateRoomJoinsItAndLoadsTheGame()
    {
        EnterRoom("mine");
        // The main create button makes a room for up to 20 players that holds only its creator.
        Assert.Equal(("mine", 20, 1), (PhotonNetwork.CurrentRoom.name, PhotonNetwork.CurrentRoom.maxPlayers, PhotonNetwork.CurrentRoom.PlayerCount));
        Assert.Equal("多人游戏", Game.scene);
    }

    [Fact]
    public void TakenRoomNameCreatesNothing()
    {
        EnterRoom("mine");
        var room = PhotonNetwork.CurrentRoom;
        PhotonNetwork.LeaveRoom();
        // A second create with a taken name joins nothing and leaves the scene in 大厅. The room
        // object that was left earlier now reports zero players.
        EnterRoom("mine");
        Assert.Null(PhotonNetwork.CurrentRoom);
        Assert.Equal(0, room.PlayerCount);
        Assert.Equal("大厅", Game.scene);
    }

    [Fact]
    public void JoinRoomByNameOnly()
    {
        Load("大厅");
        // A room made through the network API and then left stays open to joining by its exact
        // name. An unknown name joins nothing and keeps the lobby.
        PhotonNetwork.CreateRoom("open");
        PhotonNetwork.LeaveRoom();
        Do("type 搜索框 nope");
        Do("click 加入 加入房间");
        Assert.Null(PhotonNetwork.CurrentRoom);
        Assert.Equal("大厅", Game.scene);
        Load("大厅");
        Do("type 搜索框 open");
        Do("click 加入 加入房间");
        Assert.Equal("open", PhotonNetwork.CurrentRoom.name);
        Assert.Equal("多人游戏", Game.scene);
    }

    [Fact]
    public void RandomMatchCreatesOrJoinsAnOpenRoom()
    {
        Load("大厅");
        // With no open room, random matching creates one; after leaving, a second match joins that
        // same room instead of making another.
        Do("click 随机匹配 匹配");
        var created = PhotonNetwork.CurrentRoom;
        Assert.NotNull(created);
        Assert.Equal("多人游戏", Game.scene);
        PhotonNetwork.LeaveRoom();
        Load("大厅");
        Do("click 随机匹配 匹配");
        Assert.Same(created, PhotonNetwork.CurrentRoom);
    }

    [Fact]
    public void LobbyPanelCreatesAndSearchesRooms()
    {
        Load("大厅");
        // The room list starts hidden. The panel's create button uses a 5-player limit, unlike the
        // 20 of the main button.
        Assert.False(Named("房间列表")[0].activeSelf);
        Do("type 面板创建框 p");
        Do("click 房间面板 创建房间");
        Assert.Equal(("p", 5), (PhotonNetwork.CurrentRoom.name, PhotonNetwork.CurrentRoom.maxPlayers));
        PhotonNetwork.LeaveRoom();
        // Searching by name joins the room, shows the list and adds exactly one 甜光(Clone) entry.
        Do("type 面板搜索框 p");
        Do("click 房间面板 搜索");
        Assert.Equal("p", PhotonNetwork.CurrentRoom.name);
        Assert.True(Find("房间列表").activeSelf);
        Assert.Single(Named("甜光(Clone)"));
    }

    [Fact]
    public void JoinsTheLobby()
    {
        Load("大厅");
        Assert.True(PhotonNetwork.IsConnected && PhotonNetwork.InLobby);
    }

    [Fact]
    public void SinglePlayerAndBackWithoutARoom()
    {
        Load("大厅");
        Do("click 单人游戏 切换");
        Assert.Equal("单人游戏", Game.scene);
        // Two seconds in single player spawn no networked player, and returning to the lobby needs
        // no room.
        Run(2.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
        Do("click 返回 返回");
        Assert.Equal("大厅", Game.scene);
    }

    [Fact]
    public void CreatorPagesOpenTheirAddresses()
    {
        Load("大厅");
        // Each of the three buttons must record its own page in Application.openedURL.
        Do("click B站 跳转");
        Assert.Equal("https://profile.example/creator/", Application.openedURL);
        Do("click 爱发电 跳转爱发电");
        Assert.Equal("https://afdian.net/a/example-user", Application.openedURL);
        Do("click 快手 跳转");
        Assert.Equal("https://live.kuaishou.com/profile/example-user", Application.openedURL);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Load("大厅");
        Do("click 退出 Quit");
        // After quitting, the next frame reports that the loop has stopped.
        Assert.False(PlayerLoop.Frame());
    }
}
