// The start: plays the Unity engine's part. It builds the objects the scripts look up, as the scene
// would, calls Awake, Start and then Update each frame, and reads from standard input one frame of
// 1/60 s a line, naming the keys held in it ("A S", "Mouse1", an empty line for none).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

public static class Host
{
    public static UI ui;
    public static GameManager gameManager;
    public static Player player;
    public static List<SpriteRenderer> lights;
    static List<MonoBehaviour> scripts;

    public static void Build()
    {
        GameObject.scene.Clear();
        Input.held.Clear();
        Input.before.Clear();
        Application.hasQuit = false;
        Time.deltaTime = 1 / 60f;

        GameObject canvas = new GameObject("Canvas");
        ui = canvas.AddComponent<UI>();
        List<TextMeshProUGUI> texts = Children(canvas, 4).Select(g => g.AddComponent<TextMeshProUGUI>()).ToList();
        // Set in the inspector; child 0 is the score text UI.Awake finds
        ui.UI_HighScore = texts[1];
        ui.UI_KeyNum = texts[2];
        ui.UI_Time = texts[3];

        gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        gameManager.ball = new GameObject("Ball").AddComponent<Rigidbody2D>();
        gameManager.ball.position = new Vector2(0, -4.15f);
        gameManager.forceScale = 0.8f;

        player = new GameObject("Player").AddComponent<Player>();
        player.transform.eulerAngles = new Vector3(0, 0, 90);

        GameObject lightsObject = new GameObject("Lights");
        LightCtrl lightCtrl = lightsObject.AddComponent<LightCtrl>();
        lights = Children(lightsObject, 8).Select(g => g.AddComponent<SpriteRenderer>()).ToList();

        scripts = new List<MonoBehaviour> { ui, gameManager, player, lightCtrl };
        Call("Awake");
        Call("Start");
    }

    static List<GameObject> Children(GameObject parent, int count)
    {
        List<GameObject> children = Enumerable.Range(0, count).Select(i => new GameObject(parent.name + i)).ToList();
        children.ForEach(c => parent.transform.children.Add(c.transform));
        return children;
    }

    static void Call(string method)
    {
        foreach (MonoBehaviour s in scripts)
            s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, null);
    }

    // One frame with these keys held: every script's Update, then the ball's physics
    public static void Step(params KeyCode[] keys)
    {
        Input.before = Input.held;
        Input.held = new HashSet<KeyCode>(keys);
        Call("Update");
        gameManager.ball.Step(Time.deltaTime);
    }

    // What the screen shows: the four texts, the lights and whether the ball is at rest
    public static string Shown()
    {
        string Text(TextMeshProUGUI t) => t.text == "" ? "-" : t.text;
        string colors = string.Concat(lights.Select(l => l.material.color == Color.red ? "R" : "Y"));
        return $"score {Text(ui.UI_Score)}  high {Text(ui.UI_HighScore)}  keys {Text(ui.UI_KeyNum)}  time {Text(ui.UI_Time)}  lights {colors}  ballAtPosi {gameManager.ballAtPosi}";
    }

    public static void Main()
    {
        Build();
        string line, last = "";
        for (int frame = 1; !Application.hasQuit && (line = Console.ReadLine()) != null; frame++)
        {
            List<KeyCode> keys = new List<KeyCode>();
            foreach (string name in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                if (Enum.GetNames<KeyCode>().Contains(name)) keys.Add(Enum.Parse<KeyCode>(name));
                else Console.WriteLine("Unknown key: " + name);
            }
            Step(keys.ToArray());
            string shown = Shown();
            if (shown != last) Console.WriteLine(frame + "  " + (last = shown));
        }
    }
}
