// The start: does the host's part that Unity does for this game. It builds the scenes and prefabs in
// code (plain objects, no art) from the real classes of src/, runs the frames, takes the player's
// input as typed lines and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Host harness state: each table remembers what was last printed, so only changes reach the
/// console.
/// </summary>
public static class Game
{
    public const string Boot = "启动";
    public static string scene;

    /// <summary>
    /// Last printed active flag and label per object.
    /// </summary>
    static readonly Dictionary<GameObject, (bool active, string label)> seen = new Dictionary<GameObject, (bool, string)>();
    /// <summary>
    /// Last printed position per object, compared only for root objects.
    /// </summary>
    static readonly Dictionary<GameObject, Vector3> places = new Dictionary<GameObject, Vector3>();
    /// <summary>
    /// Every text assignment since the last Show, in order, with the value it had at that moment.
    /// </summary>
    static readonly List<(Text text, string value)> typed = new List<(Text, string)>();
    /// <summary>
    /// Text last printed per Text component; a missing entry counts as empty.
    /// </summary>
    static readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();

    public static void Main()
    {
        Start();
        string line;
        // Stops at end of input or once the game quits; a failing command prints "? " and its
        // message, and the loop goes on.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            try { Command(line); }
            catch (Exception e) { Console.WriteLine("? " + e.Message); }
        }
    }

    /// <summary>Registers the prefabs and builds the boot scene, as the program's launch does.</summary>
    public static void Start()
    {
        // Set before the boot scene is built, so the scenes the game loads are built here.
        SceneManager.sceneBuilder = Build;
        // Records the value at each assignment, so Show can print every text set within one frame,
        // not just the last.
        Text.changed = text => typed.Add((text, text.text));
        // Prefabs come first because scene code such as Resources.Load("箱子") looks them up by name
        // during Build.
        Prefabs();
        Build(Boot);
    }

    /// <summary>One typed line: click, type, toggle, key, touch, drag, release, remote or wait.</summary>
    public static void Command(string line)
    {
        // Repeated spaces collapse. An empty line leaves w empty, so w[0] throws and Main prints
        // the error.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var verb = w[0];
        GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
        // The object name is every word between the verb and the last args words, rejoined with
        // single spaces: "touch Fixed Joystick 150 150" with Find(2) looks up "Fixed Joystick".
        GameObject Find(int args) => Named(string.Join(" ", w.Skip(1).Take(w.Length - 1 - args)));
        switch (verb)
        {
            // The last word is the message sent, as in "click 创建 创建房间".
            case "click": Find(1).SendMessage(w[^1]); break;
            // Here the name is one word only; the rest of the line becomes the text.
            case "type": Named(w[1]).GetComponent<InputField>().text = string.Join(" ", w.Skip(2)); break;
            case "toggle": var t = Find(0).GetComponent<Toggle>(); t.isOn = !t.isOn; break;
            case "key": Input.Press(Enum.Parse<KeyCode>(w[1])); break;
            case "release": Find(0).GetComponent<Joystick>().OnPointerUp(new PointerEventData()); break;
            case "touch":
            case "drag":
                // Parsed with the invariant culture, so "150.5" reads the same on any locale.
                var touch = new PointerEventData { position = new Vector2(Number(w[^2]), Number(w[^1])) };
                var joystick = Find(2).GetComponent<Joystick>();
                if (verb == "touch") joystick.OnPointerDown(touch); else joystick.OnDrag(touch);
                break;
            // A new remote player gets its own tg at (0, 0, 6).
            case "remote": PhotonNetwork.InstantiateFor(PhotonNetwork.AddRemotePlayer(w[1]), "tg", new Vector3(0, 0, 6), Quaternion.identity); break;
            // Returns early because Run already prints, so the Show and extra frame below are
            // skipped.
            case "wait": Run(Number(w[1])); return;
            default: throw new ArgumentException("unknown command " + verb);
        }
        // Prints what the command changed at once, before the frame it then runs.
        Show();
        Run(0);
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Runs frames for that many seconds (one frame at least), printing what changes.</summary>
    public static void Run(float seconds)
    {
        // Frame is called before the time test, so even Run(0) advances one frame. The 1e-4 margin
        // stops a delta sum that falls just short of seconds by rounding from running one frame
        // more. A false from Frame ends the loop.
        for (var t = 0f; PlayerLoop.Frame() && (t += Time.deltaTime) < seconds - 1e-4;) Show();
        Show();
        // Only root objects report moves. Positions compare as printed strings, so changes below
        // the printed precision stay silent.
        foreach (var g in PlayerLoop.Objects.Where(g => g.transform.parent == null).ToList())
        {
            if (places.TryGetValue(g, out var p) && p.ToString() != g.transform.position.ToString())
                Console.WriteLine($"{g.name} at {g.transform.position}");
            places[g] = g.transform.position;
        }
        if (Application.quit) Console.WriteLine("quit");
    }

    /// <summary>
    /// Label shown for an object, by precedence: Text, then Animator, then a playing AudioSource,
    /// then TextMesh; null prints nothing. A Text shows its colour only while alpha is above zero.
    /// </summary>
    static string Shown(GameObject g)
    {
        var text = g.GetComponent<Text>();
        if (text != null) return (text.color.a > 0 ? text.color.ToString() : "") + (text.enabled ? "" : " (hidden)");
        var animator = g.GetComponent<Animator>();
        if (animator != null) return string.Join(" ", animator.parameters.Select(p => $"{p.Key}={p.Value}")) + (animator.playing != null ? " playing" : "");
        if (g.GetComponent<AudioSource>()?.isPlaying == true) return "sound playing";
        return g.GetComponent<TextMesh>()?.text;
    }

    static void Show()
    {
        // A Text that ends the frame changed shows each text it was given in the frame, in order.
        foreach (var set in typed.GroupBy(c => c.text).ToList())
        {
            // A text changed within a frame but back at its last printed value prints nothing.
            if (set.Key.text == (texts.TryGetValue(set.Key, out var before) ? before : "")) continue;
            foreach (var c in set) Console.WriteLine($"{c.text.gameObject.name}: {c.value}");
            texts[set.Key] = set.Key.text;
        }
        typed.Clear();
        foreach (var g in PlayerLoop.Objects.ToList())
        {
            var now = (active: g.activeSelf, label: Shown(g));
            // For a newly seen object, roots are announced. Its previous state is taken as the
            // same active flag with an empty label, so no shown/hidden line prints but any label
            // does.
            if (!seen.TryGetValue(g, out var was))
            {
                if (g.transform.parent == null) Console.WriteLine($"spawned {g.name} at {g.transform.position}");
                places[g] = g.transform.position;
                was = (now.active, "");
            }
            if (was.active != now.active) Console.WriteLine((now.active ? "shown " : "hidden ") + g.name);
            if (now.label != null && now.label != was.label) Console.WriteLine($"{g.name}: {now.label}");
            seen[g] = now;
        }
        // Objects gone from the loop are forgotten; only roots print "removed".
        foreach (var g in seen.Keys.Where(g => !PlayerLoop.Objects.Contains(g)).ToList())
        {
            if (g.transform.parent == null) Console.WriteLine("removed " + g.name);
            seen.Remove(g);
            places.Remove(g);
        }
    }

    /// <summary>
    /// Position is local to the parent, and activation is set last.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        g.SetActive(active);
        return g;
    }

    static Text Label(string name, GameObject parent = null) => Obj(name, parent).AddComponent<Text>();
    static InputField Field(string name, GameObject parent = null) => Obj(name, parent).AddComponent<InputField>();
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>A joystick at a screen point, its background of radius 100 centred on it.</summary>
    static T Stick<T>(string name, float x) where T : Joystick, new()
    {
        var stick = Add<T>(name);
        stick.transform.position = new Vector3(x, 150, 0);
        stick.background = Obj("背景", stick.gameObject).AddComponent<RectTransform>();
        // A 200 × 200 background gives radius 100, so a touch 100 right of the stick's x reads
        // Horizontal 1.
        stick.background.sizeDelta = new Vector2(200, 200);
        return stick;
    }

    /// <summary>What the player's prefab looks up in both game scenes.</summary>
    static void PlayerHud()
    {
        // Names must stay as written, because scripts find "Dynamic Joystick" by name.
        Stick<FixedJoystick>("Fixed Joystick", 150);
        Stick<DynamicJoystick>("Dynamic Joystick", 650);
        Stick<FloatingJoystick>("Floating Joystick", 400);
        Label("玩家进入提示");
    }

    /// <summary>Builds the named scene when it loads: the host's part of a Unity scene file.</summary>
    public static void Build(string sceneName)
    {
        Console.WriteLine("scene " + sceneName);
        switch (sceneName)
        {
            case Boot:
                var text = Label("连接文本");
                var retry = Obj("重试", active: false);
                retry.AddComponent<重试>().文本 = text;
                var boot = Obj("检测");
                var check = boot.AddComponent<检测是否连接服务器>();
                check.文本 = text;
                check.重试 = retry;
                check.音频 = boot.AddComponent<AudioSource>();
                boot.AddComponent<锁定帧数>();
                break;
            case "大厅":
                Obj("大厅").AddComponent<加入大厅>();
                Add<name>("保存名称").名字输入框 = Field("名字输入框");
                var shown = Label("当前名称");
                shown.gameObject.AddComponent<显示当前名称>().名称文本 = shown;
                Add<删除名称信息>("删除名称");
                Add<清除所有数据>("清除数据");
                var fpsText = Label("FPS");
                fpsText.gameObject.AddComponent<fps>().FpsText = fpsText;
                var fpsSwitch = Obj("FPS开关").AddComponent<Toggle>();
                // fps是否开启.Start replaces this with the saved choice.
                fpsSwitch.isOn = true;
                var fpsSaved = fpsSwitch.gameObject.AddComponent<fps是否开启>();
                fpsSaved.是否开启 = fpsSwitch;
                // Used as the saved choice only when none exists yet.
                fpsSaved.是否 = "是";
                Add<创建>("创建").房间创建框 = Field("房间创建框");
                Add<加入>("加入").搜索框 = Field("搜索框");
                Add<随机匹配>("随机匹配");
                var list = new List<GameObject> { Obj("房间列表") };
                var panel = Add<选择加入多人游戏>("房间面板");
                panel.隐藏UI = list;
                panel.显示UI = list;
                panel.房间搜索框 = Field("面板搜索框");
                panel.房间创建框 = Field("面板创建框");
                panel.最大玩家数 = Field("最大玩家数");
                Add<从大厅切换关卡>("单人游戏");
                Add<B站网页跳转>("B站");
                Add<跳转网页>("爱发电");
                Add<快手网页跳转>("快手");
                Add<退出>("退出");
                break;
            case "多人游戏":
                PlayerHud();
                var countdown = Obj("倒计时UI");
                var spawner = Add<进入游戏生成玩家>("生成玩家");
                spawner.倒计时文本 = Label("倒计时", countdown);
                spawner.UI = countdown;
                spawner.出生点 = Obj("出生点", y: 3);
                spawner.出生点.AddComponent<出生点>();
                var buttons = new List<GameObject> { Obj("游戏按钮", active: false) };
                var delayed = Add<延迟开启UI>("界面");
                delayed.开启UI = buttons;
                delayed.关闭UI = buttons;
                Add<调用生成子弹>("开火", buttons[0]);
                Add<调用生成箱子>("生成箱子", buttons[0]);
                Add<调用函数>("生成物体", buttons[0]);
                Add<清除所有>("清除", buttons[0]);
                Add<返回主菜单>("返回主菜单", buttons[0]);
                var place = Obj("生成位置", z: 5);
                place.AddComponent<生成箱子>().生成位置 = place;
                place.AddComponent<生成物体>();
                var local = Add<生成>("本地生成", buttons[0]);
                // Found because Prefabs registered "箱子" before any scene was built.
                local.预制体 = (GameObject)Resources.Load("箱子");
                local.生成位置 = place;
                var chat = Obj("聊天");
                chat.AddComponent<PhotonView>();
                var talk = chat.AddComponent<聊天>();
                talk.InputField = Field("聊天框", buttons[0]);
                talk.text = Label("聊天文本");
                chat.AddComponent<更改>().sz = Label("sz");
                Obj("1", tag: "1", y: 2);
                var ping = Label("Ping");
                ping.gameObject.AddComponent<获取ping>().文本 = ping;
                var ping2 = Label("Ping2");
                ping2.gameObject.AddComponent<NewBehaviourScript>().文本 = ping2;
                var delayText = Label("延迟");
                var delay = delayText.gameObject.AddComponent<延迟>();
                delay.延迟Text = delayText;
                delay.低 = Obj("低", active: false);
                delay.一般 = Obj("一般", active: false);
                delay.高 = Obj("高", active: false);
                var count = Label("人数");
                count.gameObject.AddComponent<显示房间人数>().显示 = count;
                var notify = Obj("通知");
                notify.AddComponent<PhotonView>();
                notify.AddComponent<通知所有玩家关闭血量>().是否调用 = Obj("关闭血量").AddComponent<Toggle>();
                notify.AddComponent<角色生命值>();
                // Tag "物体" is what 寻找枪械 and 寻找枪械空物体 look up.
                var animator = Obj("物体", tag: "物体").AddComponent<Animator>();
                Add<寻找枪械>("寻找枪械");
                Add<寻找枪械空物体>("隐藏枪械");
                // Inactive, so GameObject.Find cannot see it; 寻找并显示 gets it through 物体.
                var pistol = Obj("手枪", active: false);
                pistol.AddComponent<手枪>();
                Add<寻找并显示>("寻找并显示").物体 = pistol;
                Obj("枪", tag: "item1").AddComponent<gun>();
                Add<ip>("ip");
                Add<子弹>("子弹管理");
                Add<播放>("播放").动画 = animator;
                var playBool = Add<播放动画>("播放动画");
                playBool.动画 = animator;
                playBool.g = true;
                Add<播放动画视频>("播放视频");
                Add<寻找并播放>("寻找并播放");
                Add<播放音频>("音乐").音频 = Obj("音源").AddComponent<AudioSource>();
                var guns = new List<GameObject> { Obj("枪械列表") };
                var manage = Add<管理UI>("枪械栏");
                manage.显示UI = guns;
                manage.隐藏UI = guns;
                manage.gameObject.AddComponent<默认隐藏>().隐藏UI = guns;
                Add<调用显示枪械>("显示枪械").物体 = manage.gameObject;
                var turret = Obj("炮台", x: 5, z: 5);
                turret.AddComponent<PhotonView>();
                turret.AddComponent<一直面对玩家>();
                break;
            case "单人游戏":
                PlayerHud();
                Add<返回菜单>("返回");
                Add<随机移动>("AI").gameObject.AddComponent<Animator>();
                Obj("创建玩家").AddComponent<创建玩家>();
                var ball = Obj("球", y: 1);
                var push = ball.AddComponent<JoystickPlayerExample>();
                push.speed = 10;
                push.rb = ball.AddComponent<Rigidbody>();
                push.variableJoystick = Stick<VariableJoystick>("Variable Joystick", 900);
                break;
        }
        // The tables are reset after building and seen is seeded with everything now present, so
        // the scene's own objects do not print as spawned; only later changes do.
        seen.Clear();
        places.Clear();
        typed.Clear();
        texts.Clear();
        foreach (var g in PlayerLoop.Objects) seen[g] = (g.activeSelf, Shown(g));
        scene = sceneName;
    }

    /// <summary>
    /// Every prefab carries a PhotonView, as PhotonNetwork.Instantiate needs.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var g = Obj(name, tag: tag);
        g.AddComponent<PhotonView>();
        return g;
    }

    /// <summary>The prefabs that PhotonNetwork.Instantiate loads by name.</summary>
    static void Prefabs()
    {
        // Tag "姥爷tg" is the one 伤害 checks on collision.
        var tg = Prefab("tg", "姥爷tg");
        var walk = tg.AddComponent<走路>();
        walk.速度 = 5;
        walk.玩家控制器 = tg.AddComponent<CharacterController>();
        // Camera at eye height; 摄像机控制 pitches it while turning the tg body.
        walk.Camera = Obj("Camera", tg, y: 1.6f);
        walk.Camera.AddComponent<Camera>();
        var look = walk.Camera.AddComponent<摄像机控制>();
        look.灵敏度 = 90;
        look.玩家 = tg.transform;
        tg.AddComponent<血量>().HP = 100;
        tg.AddComponent<读取名称>().名称3D文本 = Obj("名称", tg, y: 2.2f).AddComponent<TextMesh>();
        tg.AddComponent<更换人物名称>();
        tg.AddComponent<加入房间提示>();
        var muzzle = Obj("子弹生成", tg, y: 1, z: 1.5f);
        muzzle.AddComponent<生成子弹>().生成位置 = muzzle;
        Resources.Register("tg", tg);

        // Tag "子弹" is what 子弹 collects.
        var bullet = Prefab("子弹", "子弹");
        bullet.AddComponent<BoxCollider>();
        var fly = bullet.AddComponent<子弹飞行>();
        fly.飞行速度 = 600;
        fly.刚体 = bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<伤害>();
        Resources.Register("子弹", bullet);

        var box = Prefab("箱子");
        box.AddComponent<BoxCollider>();
        Resources.Register("箱子", box);
        foreach (var plain in new[] { "甜光", "sztg", "血块" }) Resources.Register(plain, Prefab(plain));

        var body = Prefab("死掉的天光");
        var ragdoll = body.AddComponent<布娃娃>();
        ragdoll.刚体 = new List<Rigidbody>();
        foreach (var part in new[] { "身体", "头" })
        {
            var limb = Obj(part, body, y: part == "头" ? 1.5f : 0.5f);
            limb.AddComponent<BoxCollider>();
            ragdoll.刚体.Add(limb.AddComponent<Rigidbody>());
        }
        Resources.Register("死掉的天光", body);

        var bubble = Prefab("text");
        bubble.AddComponent<fw>();
        bubble.AddComponent<RPC聊天>().文本 = bubble.AddComponent<Text>();
        Resources.Register("text", bubble);
    }
}
