// Does Unity's part for one script of src/ on the engine stand-in: wires the scene as the Inspector
// would, runs frames, and delivers contacts and button clicks read from standard input.
// dotnet run --project example -- SCRIPT [DEGER]
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        var script = Wire(args[0], args.Length > 1 ? int.Parse(args[1]) : 1);
        Run(3f);
        Report(script);
        string word;
        while (!Application.quitting && (word = Console.ReadLine()) != null)
        {
            Play(script, word.Trim());
            Report(script);
        }
    }

    /// <summary>A fresh scene: one active object carrying the script, a Rigidbody and an
    /// AudioSource; each public GameObject field an inactive object of its name (obje active, with a
    /// playerprefs); each AudioClip field a clip; deger set.</summary>
    public static MonoBehaviour Wire(string script, int deger)
    {
        Host.Reset();
        var owner = new GameObject(script);
        owner.AddComponent<Rigidbody>();
        owner.AddComponent<AudioSource>();
        var behaviour = (MonoBehaviour)owner.AddComponent(typeof(playerprefs).Assembly.GetType(script, true));
        foreach (var field in behaviour.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                var wired = new GameObject(field.Name);
                wired.SetActive(field.Name == "obje");
                if (field.Name == "obje")
                    wired.AddComponent<playerprefs>();
                field.SetValue(behaviour, wired);
            }
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(behaviour, new AudioClip());
            else if (field.Name == "deger")
                field.SetValue(behaviour, deger);
        }
        return behaviour;
    }

    public static void Run(float seconds)
    {
        for (var end = Host.Time + seconds; Host.Time < end;)
            Host.Frame();
    }

    /// <summary>A public method of the script with no arguments is called as a UI button would;
    /// any other word is the tag of a platform touched and left, then one frame.</summary>
    public static void Play(MonoBehaviour script, string word)
    {
        var button = script.GetType().GetMethod(word, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (button != null)
        {
            button.Invoke(script, null);
            return;
        }
        var platform = new GameObject(word) { tag = word };
        var contact = new Collision { gameObject = platform };
        script.gameObject.SendMessage("OnCollisionEnter", contact);
        script.gameObject.SendMessage("OnCollisionExit", contact);
        UnityEngine.Object.Destroy(platform);
        Host.Frame();
    }

    static void Report(MonoBehaviour script)
    {
        var active = Host.Objects.Where(o => o.activeSelf && o != script.gameObject).Select(o => o.name);
        Console.WriteLine("active: " + string.Join(", ", active)
            + " | velocity " + script.GetComponent<Rigidbody>().velocity
            + " | destroyed " + script.gameObject.destroyed
            + " | sounds " + script.GetComponent<AudioSource>().played
            + " | level " + (Application.levelAsked ?? "-")
            + " | GenelToplam " + PlayerPrefs.GetInt("GenelToplam"));
    }
}
