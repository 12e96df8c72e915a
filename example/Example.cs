// Plays the Unity engine's part, no more: builds each scene's objects, sets what the inspector would, runs
// a frame for each input line and calls the scripts' Start, FixedUpdate, Update and trigger methods as
// the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Example
{
    public int Scene;
    public GameObject Ball;
    public readonly List<GameObject> Objects = new List<GameObject>();
    List<GameObject> inside = new List<GameObject>();

    public static void Main()
    {
        var game = new Example();
        game.LoadScene(0);
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
            Console.WriteLine(game.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
    }

    public GameObject Find(string name) => Objects.Find(o => o.name == name);

    public void LoadScene(int scene)
    {
        Scene = scene;
        Objects.Clear();
        inside.Clear();
        Ball = Make("Player", typeof(Rigidbody), typeof(SphereCollider), typeof(Player));
        Ball.tag = "Player";
        var cam = Make("Camera", typeof(Cam)).GetComponent<Cam>();
        cam.PlayerTransform = Ball.transform;
        cam.offset = new Vector3(0, 5, -10);
        if (scene == 0)
        {
            var save = Make("Save", typeof(Save)).GetComponent<Save>();
            save.lvl1 = Make("LVL1", typeof(LVL1));
            save.lvl2 = Make("LVL2", typeof(LVL2));
            save.lvl3 = Make("LVL3", typeof(LVL3));
            // The portals start hidden, for Save to show.
            foreach (var portal in new[] { save.lvl1, save.lvl2, save.lvl3 }) portal.SetActive(false);
            Make("Died", typeof(Died));
        }
        else if (scene == 3)
        {
            Make("FrozeCoin", typeof(FrozeCoin));
            Make("RedPlatforn", typeof(RedPlatforn));
        }
        else
        {
            for (int i = 1; i <= scene * 4; i++)
                Make("Coin" + i, scene == 1 ? typeof(LVL1_Coins) : typeof(LVL2_Coins));
            Make("Died", scene == 1 ? typeof(LVL1_Died) : typeof(LVL2_Died));
            Make("Finish", scene == 1 ? typeof(LVL1_Finish) : typeof(LVL2_Finish));
        }
        SendAll("Start");
    }

    GameObject Make(string name, params Type[] types)
    {
        var obj = new GameObject(name);
        Objects.Add(obj);
        foreach (var type in types)
        {
            var component = obj.AddComponent(type);
            // A coin's Coin and a platform's Platform are the object itself.
            type.GetField("Coin")?.SetValue(component, obj);
            type.GetField("Platform")?.SetValue(component, obj);
        }
        return obj;
    }

    // The words are the keys held and the objects whose trigger the ball is inside.
    public string Frame(params string[] words)
    {
        Input.held = new HashSet<string>(words);
        SendAll("FixedUpdate");
        Ball.transform.position = Ball.transform.position + Ball.GetComponent<Rigidbody>().velocity * Time.deltaTime;
        var collider = Ball.GetComponent<SphereCollider>();
        var touched = Objects.Where(o => o.activeSelf && words.Contains(o.name)).ToList();
        foreach (var obj in touched)
        {
            if (!inside.Contains(obj)) Send(obj, "OnTriggerEnter", collider);
            if (obj.activeSelf) Send(obj, "OnTriggerStay", collider);
        }
        inside = touched;
        SendAll("Update");
        if (SceneManager.sceneToLoad is int next)
        {
            SceneManager.sceneToLoad = null;
            LoadScene(next);
        }
        return FormattableString.Invariant($"scene {Scene} ball {Ball.transform.position} camera {Find("Camera").transform.position} timeScale {Time.timeScale} active: ")
            + string.Join(" ", Objects.Where(o => o.activeSelf).Select(o => o.name));
    }

    void SendAll(string method)
    {
        foreach (var obj in Objects.Where(o => o.activeSelf)) Send(obj, method);
    }

    // Calls a script's method by name, private or not, on every script of the object that has it.
    public static void Send(GameObject obj, string method, params object[] args)
    {
        foreach (var script in obj.components.OfType<MonoBehaviour>())
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
    }
}
