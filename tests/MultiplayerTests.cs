/*
 * Checks the 多人游戏 scene after a room is entered: the five-second countdown, spawning, joysticks,
 * labels, ping and player count, bullets, health, ragdolls, chat, guns and spawned objects. Other
 * players are simulated either with the remote command or with AddRemotePlayer plus
 * InstantiateFor. InstantiateFor creates a copy owned by someone else and can take an existing
 * view ID, so the copy mirrors a local object. Time is usually advanced to just short of a
 * threshold and then just past it, so a timing change fails on the exact boundary. Named is used
 * for objects that may be inactive, since GameObject.Find only returns active ones.
 */
using System;
using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MultiplayerTests : GameTest
{
    [Fact]
    public void PanelsAreShownAndHiddenAsNamed()
    {
        EnterRoom();
        Run(0);
        // Both panels start hidden. The game buttons appear between 4.9 and 5.0 seconds, and the
        // gun list is shown by 调用 or 显示 and hidden by 隐藏.
        var buttons = Named("游戏按钮")[0];
        var guns = Named("枪械列表")[0];
        Assert.False(buttons.activeSelf || guns.activeSelf);
        Run(4.9f);
        Assert.False(buttons.activeSelf);
        Run(0.1f);
        Assert.True(buttons.activeSelf);
        Do("click 显示枪械 调用");
        Assert.True(guns.activeSelf);
        Do("click 枪械栏 隐藏");
        Assert.False(guns.activeSelf);
        Do("click 枪械栏 显示");
        Assert.True(guns.activeSelf);
    }

    [Fact]
    public void CountdownSpawnsThePlayerAtTheSpawnPoint()
    {
        EnterRoom();
        // The spawn point is moved before the first frame, and the spawned player's x and z must
        // match it. Only x and z are checked because the player then falls to y 0.
        Find("出生点").transform.position = new Vector3(7, 3, 9);
        Run(0);
        Assert.Equal("倒计时:5", Get<Text>("倒计时").text);
        Run(4.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
        Run(0.2f);
        // Named is used here because the countdown text sits under 倒计时UI, which is hidden once the
        // count reaches 0.
        Assert.Equal("倒计时:0", Named("倒计时")[0].GetComponent<Text>().text);
        Assert.False(Named("倒计时UI")[0].activeSelf);
        var p = Mine().transform.position;
        Assert.Equal((7f, 9f), (p.x, p.z));
    }

    [Fact]
    public void PlayerFallsThenWalksWhileRemoteCopiesStay()
    {
        var player = SpawnPlayer();
        // The remote command adds another player's copy, tg(Clone), whose position must not change
        // with local input.
        Do("remote Bob");
        var remote = Find("tg(Clone)");
        Run(1);
        Assert.Equal(0, player.transform.position.y);
        var before = remote.transform.position;
        // A touch at 150,250 pushes straight ahead: z passes 2 within half a second while x stays
        // 0 to three places, and movement stops the moment the touch is released.
        Do("touch Fixed Joystick 150 250");
        Run(0.5f);
        Assert.True(player.transform.position.z > 2);
        Assert.Equal(0, player.transform.position.x, 3);
        Assert.Equal(before.ToString(), remote.transform.position.ToString());
        Do("release Fixed Joystick");
        var stop = player.transform.position.z;
        Run(0.5f);
        Assert.Equal(stop, player.transform.position.z);
    }

    [Fact]
    public void DynamicJoystickLooksAroundAndFloatingFollowsTheTouch()
    {
        var player = SpawnPlayer();
        // Index 1 of the 背景 objects belongs to the dynamic joystick and index 2 to the floating
        // one, as the activations below show.
        var background = Named("背景").Select(g => g.GetComponent<RectTransform>()).ToArray();
        Do("touch Dynamic Joystick 650 150");
        Assert.True(background[1].gameObject.activeSelf);
        // A 300-unit drag to the right leaves the background at x 200 and turns the player to face
        // +x within a second. Further upward drags tilt the camera until it looks almost straight
        // up.
        Do("drag Dynamic Joystick 950 150");
        Assert.Equal(200, background[1].anchoredPosition.x, 3);
        Run(1);
        Assert.True(player.transform.forward.x > 0.99f);
        Do("drag Dynamic Joystick 1050 450");
        Do("drag Dynamic Joystick 1050 750");
        Run(2);
        Assert.True(player.GetComponent<走路>().Camera.transform.forward.y > 0.999f);
        Do("release Dynamic Joystick");
        Assert.False(background[1].gameObject.activeSelf);
        // The floating background appears at 100,50 for a touch at 500,200 and keeps x 100 while
        // the drag moves away. It hides again on release.
        Do("touch Floating Joystick 500 200");
        Assert.True(background[2].gameObject.activeSelf);
        Assert.Equal((100f, 50f), (background[2].anchoredPosition.x, background[2].anchoredPosition.y));
        Do("drag Floating Joystick 900 200");
        Assert.Equal(100f, background[2].anchoredPosition.x);
        Do("release Floating Joystick");
        Assert.False(background[2].gameObject.activeSelf);
    }

    [Fact]
    public void NamesLabelsAndJoinNotice()
    {
        Load("大厅");
        Do("type 名字输入框 Ann");
        Do("click 保存名称 保存");
        var player = SpawnPlayer();
        // The saved name becomes both the player object's name and its 3D label. The join notice
        // uses it too and is disabled again within four more seconds.
        Run(0);
        Assert.Equal("Ann", player.name);
        Assert.Equal("Ann", player.GetComponent<读取名称>().名称3D文本.text);
        var notice = Get<Text>("玩家进入提示");
        Assert.Equal("玩家:Ann 加入了房间", notice.text);
        Assert.True(notice.enabled);
        Do("remote Bob");
        Run(0);
        Assert.Equal("Bob", Get<读取名称>("tg(Clone)").名称3D文本.text);
        Run(4);
        Assert.False(notice.enabled);
    }

    [Fact]
    public void PingLightsItsBand()
    {
        EnterRoom();
        // Each pair is a ping in ms and the only band that should be lit: 50 low, 150 and 120
        // middle, 300 high. The last step checks that dropping from high back to middle turns 高
        // off.
        foreach (var (ms, lit) in new[] { (50, "低"), (150, "一般"), (300, "高"), (120, "一般") })
        {
            Environment.SetEnvironmentVariable("PHOTON_PING", ms.ToString());
            Run(0);
            Assert.Equal(new[] { lit }, new[] { "低", "一般", "高" }.Where(n => Named(n)[0].activeSelf));
        }
        // The last ping, 120, is written to all three text labels.
        Assert.Equal(("120", "120", "120"), (Get<Text>("Ping").text, Get<Text>("Ping2").text, Get<Text>("延迟").text));
    }

    [Fact]
    public void PlayerCountShowsEveryoneInTheRoom()
    {
        SpawnPlayer();
        // The count has a full-width colon prefix and includes the remote player without running a
        // frame.
        Assert.Equal("：1", Get<Text>("人数").text);
        Do("remote Bob");
        Assert.Equal("：2", Get<Text>("人数").text);
    }

    [Fact]
    public void BulletFliesFromTheMuzzleAndHurtsAPlayer()
    {
        var player = SpawnPlayer();
        Do("remote Bob");
        var target = Find("tg(Clone)");
        Run(1);
        // The bullet spawns exactly at 子弹生成 and is past z 1.5 after a tenth of a second. Within a
        // second it has hit the remote copy, leaving it at 55 HP, and has been destroyed, while
        // the shooter keeps 100.
        Find("开火").SendMessage("生成");
        var bullet = Find("子弹(Clone)");
        Assert.Equal(Find("子弹生成").transform.position.ToString(), bullet.transform.position.ToString());
        Run(0.1f);
        Assert.True(bullet.transform.position.z > 1.5f);
        Run(1);
        Assert.Equal(55, target.GetComponent<血量>().HP);
        Assert.Empty(Named("子弹(Clone)"));
        Assert.Equal(100, player.GetComponent<血量>().HP);
    }

    [Fact]
    public void HealthWrittenByTheOwnerReachesOtherCopies()
    {
        var player = SpawnPlayer();
        var bob = PhotonNetwork.AddRemotePlayer("Bob");
        // The copy shares the local player's view ID, so it stands for the same object on another
        // client. After one frame the owner's HP of 80 overwrites the copy's 10.
        var copy = PhotonNetwork.InstantiateFor(bob, "tg", Vector3.up, Quaternion.identity, player.GetComponent<PhotonView>().ViewID).GetComponent<血量>();
        player.GetComponent<血量>().HP = 80;
        copy.HP = 10;
        Run(0);
        Assert.Equal(80, copy.HP);
    }

    [Fact]
    public void HealthAt50BleedsThenDiesAndAtZeroDiesAtOnce()
    {
        var player = SpawnPlayer();
        // At 50 HP the player drops three blood blocks per second. It dies between 6.95 and 7.05
        // seconds: its tagged object is gone and one 死掉的天光 ragdoll appears.
        player.GetComponent<血量>().HP = 50;
        Run(1.05f);
        Assert.Equal(3, Named("血块(Clone)").Length);
        Run(1);
        Assert.Equal(6, Named("血块(Clone)").Length);
        Run(4.9f);
        Assert.Empty(Named("死掉的天光(Clone)"));
        Run(0.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
        Assert.Single(Named("死掉的天光(Clone)"));
        var blocks = Named("血块(Clone)").Length;
        // A negative HP dies within the same frame, adding ten blood blocks and a second ragdoll.
        var other = PhotonNetwork.Instantiate("tg", Vector3.up, Quaternion.identity);
        other.GetComponent<血量>().HP = -5;
        Run(0);
        Assert.Equal((blocks + 10, 2), (Named("血块(Clone)").Length, Named("死掉的天光(Clone)").Length));
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
        // Another player's copy leaves bleeding and dying to its owner.
        var bob = PhotonNetwork.InstantiateFor(PhotonNetwork.AddRemotePlayer("Bob"), "tg", Vector3.up, Quaternion.identity).GetComponent<血量>();
        bob.HP = 50;
        Run(1.05f);
        // Both counts are compared with the totals from before Bob's copy was created.
        bob.HP = -5;
        Run(0);
        Assert.Equal((blocks + 10, 2), (Named("血块(Clone)").Length, Named("死掉的天光(Clone)").Length));
    }

    [Fact]
    public void RagdollIsFrozenUntilKilled()
    {
        EnterRoom();
        var body = PhotonNetwork.Instantiate("死掉的天光", new Vector3(0, 0, 0), Quaternion.identity);
        Run(0);
        // The limbs are the body's direct children. They start as kinematic triggers, and the kill
        // message turns every one into a non-kinematic, solid collider.
        var limbs = PlayerLoop.Objects.Where(g => g.transform.parent == body.transform).ToArray();
        Assert.All(limbs, g => Assert.True(g.GetComponent<Rigidbody>().isKinematic && g.GetComponent<BoxCollider>().isTrigger));
        body.SendMessage("kill");
        Assert.All(limbs, g => Assert.False(g.GetComponent<Rigidbody>().isKinematic || g.GetComponent<BoxCollider>().isTrigger));
    }

    [Fact]
    public void HealthComponentIsDroppedOnlyWhileTheToggleIsOn()
    {
        EnterRoom();
        // After 1.5 seconds 通知 carries a 角色生命值 component; once 关闭血量 is toggled, the component is
        // gone a second later.
        Run(1.5f);
        Assert.NotNull(Get<角色生命值>("通知"));
        Do("toggle 关闭血量");
        Run(1);
        Assert.Null(Get<角色生命值>("通知"));
    }

    [Fact]
    public void ObjectsSpawnOverTheNetworkAndLocally()
    {
        EnterRoom();
        Run(5.1f);
        // The networked box gets a positive view ID and the local one does not. Both boxes and the
        // networked sztg object appear at 0,0,5.
        Do("click 生成箱子 调用");
        Do("click 生成物体 调用");
        Do("click 本地生成 生成出来");
        var boxes = Named("箱子(Clone)");
        Assert.Equal(new[] { true, false }, boxes.Select(b => b.GetComponent<PhotonView>().ViewID > 0));
        Assert.All(boxes.Append(Find("sztg(Clone)")), g => Assert.Equal(new Vector3(0, 0, 5).ToString(), g.transform.position.ToString()));
        Assert.True(Find("sztg(Clone)").GetComponent<PhotonView>().ViewID > 0);
    }

    [Fact]
    public void ClearRemovesEveryPlayer()
    {
        SpawnPlayer();
        Do("remote Bob");
        Run(0.2f);
        // The clear button removes the tagged objects of both the local and the remote player
        // within one frame.
        Do("click 清除 清除");
        Run(0);
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
    }

    [Fact]
    public void ChatShowsTheLineAndTheOwnersTextReachesCopies()
    {
        SpawnPlayer();
        PhotonNetwork.NickName = "Ann";
        // The chat line is prefixed with the nickname and a colon, and its bubble text(Clone) is
        // parented under the object named 1.
        Do("type 聊天框 hi");
        Do("click 聊天 聊天1");
        Assert.Equal("Ann:hi", Get<Text>("聊天文本").text);
        var bubble = Find("text(Clone)");
        Assert.Same(Find("1").transform, bubble.transform.parent);
        // As with health, a copy sharing the bubble's view ID receives the owner's text after one
        // frame.
        var copy = PhotonNetwork.InstantiateFor(PhotonNetwork.AddRemotePlayer("Bob"), "text", Vector3.up, Quaternion.identity, bubble.GetComponent<PhotonView>().ViewID);
        bubble.GetComponent<Text>().text = "yo";
        Run(0);
        Assert.Equal("yo", copy.GetComponent<Text>().text);
        // Space sets the sz label to lz, and W sets it back to sz.
        Do("key Space");
        Assert.Equal("lz", Get<Text>("sz").text);
        Do("key W");
        Assert.Equal("sz", Get<Text>("sz").text);
    }

    [Fact]
    public void GunsAreFoundShownAndHidden()
    {
        EnterRoom();
        Run(0);
        Do("click 寻找枪械 寻找");
        // Finding stores the object named 物体 in the 手枪 field, and hiding followed by finding again
        // toggles that object's active state.
        Assert.Same(Find("物体"), Get<寻找枪械>("寻找枪械").手枪);
        Do("click 隐藏枪械 寻找");
        Assert.False(Named("物体")[0].activeSelf);
        Do("click 寻找枪械 寻找");
        Assert.True(Named("物体")[0].activeSelf);
        // The 手枪 object comes back between 5.9 and 6.0 seconds after the first frame.
        Run(5.9f);
        Assert.False(Named("手枪")[0].activeSelf);
        Run(0.1f);
        Assert.True(Named("手枪")[0].activeSelf);
        Find("ip").SetActive(false);
        Do("click 枪 k");
        Assert.True(Find("ip").activeSelf);
        // A bullet spawned high up is deactivated after its first frame and then turned back on by
        // the bullet manager's SZ.
        var bullet = PhotonNetwork.Instantiate("子弹", new Vector3(0, 50, 0), Quaternion.identity);
        Run(0);
        bullet.SetActive(false);
        Run(0);
        Do("click 子弹管理 SZ");
        Assert.True(bullet.activeSelf);
    }

    [Fact]
    public void AnimationsAndSoundPlay()
    {
        EnterRoom();
        var animator = Get<Animator>("物体");
        // The animator is disabled first so that 开始播放 must re-enable it. The next three buttons
        // set parameter t to true, 1 and 0 in turn.
        animator.enabled = false;
        Do("click 播放 开始播放");
        Assert.Equal((true, ""), (animator.enabled, animator.playing));
        Do("click 播放动画 播放");
        Assert.Equal(true, animator.parameters["t"]);
        Do("click 播放视频 播放");
        Assert.Equal(1, animator.parameters["t"]);
        Do("click 寻找并播放 播放");
        Assert.Equal(0, animator.parameters["t"]);
        Do("click 音乐 播放");
        Assert.True(Get<AudioSource>("音源").isPlaying);
    }

    [Fact]
    public void BackToMenuLeavesTheRoom()
    {
        EnterRoom("kept");
        Run(5.1f);
        // Returning to the menu leaves the room but keeps it open, so joining by name from the
        // lobby reaches it again.
        Do("click 返回主菜单 返回");
        Assert.Null(PhotonNetwork.CurrentRoom);
        Assert.Equal("大厅", Game.scene);
        Do("type 搜索框 kept");
        Do("click 加入 加入房间");
        Assert.Equal("kept", PhotonNetwork.CurrentRoom.name);
    }

    [Fact]
    public void TurretFacesThePlayerFromFiveSeconds()
    {
        EnterRoom();
        // Bob's copy stands at 5,0,-5. The turret keeps its initial forward until about 5 seconds,
        // then turns to point almost straight along -z.
        PhotonNetwork.InstantiateFor(PhotonNetwork.AddRemotePlayer("Bob"), "tg", new Vector3(5, 0, -5), Quaternion.identity);
        Run(4.9f);
        var turret = Find("炮台").transform;
        Assert.Equal(Vector3.forward.ToString(), turret.forward.ToString());
        Run(0.2f);
        Assert.True(turret.forward.z < -0.99f);
    }
}
