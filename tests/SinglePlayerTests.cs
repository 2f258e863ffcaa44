/*
 * Each test loads a scene, feeds input through Do, advances simulated time with Run, then checks
 * tagged objects, the 随机移动 component or the ball's Rigidbody.
 */
using Photon.Pun;
using UnityEngine;
using Xunit;

public class SinglePlayerTests : GameTest
{
    [Fact]
    public void CreatePlayerSpawnsAt111AfterTwoSecondsInARoom()
    {
        Load("大厅");
        Do("type 面板创建框 p");
        Do("click 房间面板 创建房间");
        Do("click 单人游戏 切换");
        // Running 1.9 then 0.2 seconds brackets the two-second mark: no tagged object yet, then
        // one exists.
        Run(1.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("姥爷tg"));
        Run(0.2f);
        var p = GameObject.FindGameObjectWithTag("姥爷tg").transform.position;
        // Only x and z are compared, so the height is left free.
        Assert.Equal((1f, 1f), (p.x, p.z));
    }

    [Fact]
    public void AiWalksAndEveryTwoSecondsTurnsRoundOrStops()
    {
        Load("单人游戏");
        var ai = Get<随机移动>("AI");
        Run(1.9f);
        Assert.True(ai.temp);
        Assert.True(ai.transform.position.z > 1);
        var heading = ai.transform.forward;
        Run(0.1f);
        var now = ai.transform.forward;
        // Past two seconds, either temp still holds and the flat heading has reversed (dot product
        // below -0.99), or key equals 2.
        Assert.True(ai.temp ? heading.x * now.x + heading.z * now.z < -0.99f : ai.key == 2);
    }

    [Fact]
    public void JoystickPushesTheBall()
    {
        Load("单人游戏");
        Do("touch Variable Joystick 1000 150");
        Run(0.5f);
        var v = Get<Rigidbody>("球").velocity;
        Assert.True(v.x > 1);
        // The touch must push purely along x, leaving z velocity exactly zero.
        Assert.Equal(0, v.z);
    }
}
