// Does the engine's part for the scripts in src/: builds the objects that a scene would hold, fills
// the fields that its Inspector would, sends Start, Update, clicks and mouse messages, and prints
// what each object shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Scene
{
    public OrderedDictionary<string, GameObject> Objects = new OrderedDictionary<string, GameObject>();
    public bool Quit;
    // The parts whose looks make up an object's line: its tiles, its counters or the button itself.
    private Dictionary<string, GameObject[]> m_Shown = new Dictionary<string, GameObject[]>();

    public Scene()
    {
        Application.quitting += () => Quit = true;
        AddBoard<Exchange>(16);
        AddBoard<PSBtn>(8);
        AddBoard<PictureBoard>(16);
        AddBoard<SelectableBoard>(16);

        GameObject[] counters = Parts<Text>("Counter", 4);
        RandomNum randomNum = Add<RandomNum>(counters);
        randomNum.CounterObject1 = counters[0];
        randomNum.CounterObject2 = counters[1];
        randomNum.CounterObject3 = counters[2];
        randomNum.CounterObject4 = counters[3];

        Mouse mouse = Add<Mouse>(null);
        mouse.BtnSprites = Named("normal", "hover", "pressed");
        mouse.gameObject.AddComponent<SpriteRenderer>().sprite = mouse.BtnSprites[0];

        Guide guide = Add<Guide>(null);
        guide.BtnSprites = Named("normal", "hover");
        guide.gameObject.AddComponent<Image>();

        Add<Event>(new GameObject[0]);

        foreach (GameObject obj in Objects.Values)
        {
            obj.SendMessage("Start");
        }
    }

    /// <summary>
    /// Sends "object method [number]" to the object, runs one frame and gives the object's line.
    /// </summary>
    public string Send(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject obj;
        if (words.Length < 2 || !Objects.TryGetValue(words[0], out obj))
        {
            return "Type: <object> <method> [number], the objects being " + string.Join(" ", Objects.Keys);
        }
        if (words[1] == "OnDrag")
        {
            // Unity's event system hands a drag to the object's IDragHandler, not by the method's name.
            obj.GetComponent<IDragHandler>()?.OnDrag(new PointerEventData());
        }
        else
        {
            obj.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
        }
        foreach (GameObject each in Objects.Values)
        {
            each.SendMessage("Update");
        }
        return Show(words[0]);
    }

    public string Show(string name)
    {
        return name + ":" + string.Concat(m_Shown[name].Select(part => " " + Look(part)));
    }

    private static string Look(GameObject part)
    {
        return part.GetComponent<Image>()?.sprite?.name ?? part.GetComponent<SpriteRenderer>()?.sprite?.name
            ?? part.GetComponent<Text>()?.text;
    }

    private T Add<T>(GameObject[] shown) where T : MonoBehaviour, new()
    {
        GameObject obj = new GameObject(typeof(T).Name);
        Objects[obj.name] = obj;
        m_Shown[obj.name] = shown ?? new[] { obj };
        return obj.AddComponent<T>();
    }

    /// <summary>
    /// A board of size tiles; fills those of its Inspector fields that it has, pictures named picN,
    /// and picN* for the highlighted ones.
    /// </summary>
    private void AddBoard<T>(int size) where T : MonoBehaviour, new()
    {
        GameObject[] tiles = Parts<Image>(typeof(T).Name, size);
        T board = Add<T>(tiles);
        Dictionary<string, object> fields = new Dictionary<string, object>
        {
            { "PicObjects", tiles },
            { "Sprites", Named(Enumerable.Range(0, size).Select(i => "pic" + i).ToArray()) },
            { "spOnSelected", Named(Enumerable.Range(0, size).Select(i => "pic" + i + "*").ToArray()) },
            { "InBox", new int[size] },
            { "bSelected", new bool[size] },
        };
        foreach (KeyValuePair<string, object> pair in fields)
        {
            typeof(T).GetField(pair.Key)?.SetValue(board, pair.Value);
        }
    }

    private static GameObject[] Parts<T>(string name, int count) where T : Component, new()
    {
        GameObject[] parts = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            parts[i] = new GameObject(name + i);
            parts[i].AddComponent<T>();
        }
        return parts;
    }

    private static Sprite[] Named(params string[] names)
    {
        return names.Select(name => new Sprite { name = name }).ToArray();
    }
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        foreach (string name in scene.Objects.Keys)
        {
            Console.WriteLine(scene.Show(name));
        }
        string line;
        while (!scene.Quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Send(line));
        }
        Console.WriteLine(scene.Quit ? "Application.Quit was called: the end." : "End of input: the end.");
    }
}
