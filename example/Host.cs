// The engine's part: builds the scenes and runs a 0.1 s frame per input line.
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.GameObject;

public static class Host
{
    public static void Main()
    {
        // Level 0 builds the menu; the loop ends on end of input or once Application.Quit has set
        // the quit flag.
        Load(0);
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
            Frame(line);
    }

    public static void Load(int level)
    {
        // Every object of the previous level goes, so each Load replaces the whole scene.
        scene.Clear();
        if (level == 0)
            Add<MainMenu>("menu").menuTex = new Texture();
        else
        {
            Add<cameraScript>("camera");
            Add<GUIText>("score").gameObject.AddComponent<score>();
        }
        Send("Start");
    }

    public static void Frame(string line)
    {
        var words = line.Split(' ');
        // Skipping the six characters of "click " turns "click Start Game" into "Start Game",
        // which GUI.Button matches against its label during OnGUI; any other line clears the
        // press.
        GUI.pressed = words[0] == "click" ? line[6..] : null;
        // Each side gets OnCollisionEnter with the other as the collision, and Find creates a
        // health object for a tag not yet in the scene.
        if (words[0] == "hit")
            foreach (var (self, other) in new[] { (1, 2), (2, 1) })
                Find(words[self]).GetComponent<healthScript>()?.OnCollisionEnter(new Collision(Find(words[other])));
        if (line == "close")
            for (var routine = new MainMenu().closeWithAD(); routine.MoveNext();)
                System.Threading.Thread.Sleep((int)(((WaitForSeconds)routine.Current).seconds * 1000));
        Send("Update");
        Send("OnGUI");
        // Each timer loses 0.1 per frame and fires once it reaches zero, with 1e-4 absorbing float
        // rounding: a timer started with time 0.3 and rate 1 fires on the third frame, then every
        // tenth.
        foreach (var r in MonoBehaviour.repeats.Where(r => (r.due -= .1f) < 1e-4f).ToList())
        {
            r.due += r.rate;
            r.target.GetType().GetMethod(r.method).Invoke(r.target, null);
        }
        // Removal waits until all messages have run, so Destroy calls made during Update or OnGUI
        // never change the scene mid-send.
        scene.RemoveAll(o => o.destroyed);
        if (Application.levelToLoad is int level)
            Load(level);
        // Clearing the request makes a LoadLevel call trigger only one reload.
        Application.levelToLoad = null;
        foreach (var o in scene)
            Console.WriteLine($"{o.name} {o.transform.position} {o.GetComponent<healthScript>()?.health} {o.GetComponent<GUIText>()?.text}");
    }

    static T Add<T>(string name) where T : Component, new()
    {
        var o = new GameObject(name) { tag = name };
        scene.Add(o);
        return o.AddComponent<T>();
    }

    static void Send(string message)
    {
        // A snapshot of the scene is taken, so objects a handler instantiates get the message only
        // from the next send.
        foreach (var c in scene.ToList().SelectMany(o => o.components))
            c.GetType().GetMethod(message)?.Invoke(c, null);
    }

    static GameObject Find(string tag)
    {
        if (scene.Find(o => o.tag == tag) is { } found)
            return found;
        var health = Add<healthScript>(tag);
        (health.smoke, health.explosionPrefab, health.shockwave) = (new("smoke"), new("explosion"), new("shockwave"));
        return health.gameObject;
    }
}
