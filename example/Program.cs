// The start: does Unity's part for the game's scripts. It builds each scene's objects in code, and
// reads one typed line a frame: a button to click, a key to hold, or the tag of an object hit.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Name of the last loaded scene; it is printed first on each output line.
    /// </summary>
    public static string scene;

    /// <summary>
    /// Loads the menu, then runs one Frame per input line until Application.Quit is called or input
    /// ends. A quit stops the loop before the next line is read.
    /// </summary>
    public static void Main()
    {
        Load("baslangic");
        string line;
        while (!Application.quitAsked && (line = Console.ReadLine()) != null)
            Frame(line);
    }

    /// <summary>
    /// Starts from an empty object list and sends Start only after every object is built and
    /// linked.
    /// </summary>
    public static void Load(string name)
    {
        scene = name;
        SceneManager.objects.Clear();
        if (name.StartsWith("level"))
        {
            // karakter is created first and gets its Rigidbody here, so Find<Rigidbody> returns
            // it. Its level script is its only MonoBehaviour.
            var karakter = new GameObject("karakter");
            karakter.AddComponent<Rigidbody>();
            if (name == "level") karakter.AddComponent<karakterhareket>();
            if (name == "level2") karakter.AddComponent<karakter2>();
            if (name == "level3") karakter.AddComponent<karakter3>();
            var dusman = new GameObject("dusman") { tag = "dusman" };
            dusman.AddComponent<NavMeshAgent>();
            dusman.AddComponent<dusman>().karakter = karakter.transform;
        }
        else
            new GameObject("BUTON").AddComponent<BUTON>();
        if (name == "baslangic")
        {
            var text = new GameObject("text");
            text.AddComponent<textexample>().mytext = text.AddComponent<TMP_Text>();
        }
        Send("Start");
    }

    public static void Frame(string line)
    {
        Input.held.Clear();
        // A key word counts as held only for this line, because held is cleared above.
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (Enum.IsDefined(typeof(KeyCode), word))
            {
                Input.held.Add(Enum.Parse<KeyCode>(word));
                continue;
            }
            // DeclaredOnly keeps inherited methods such as ToString from counting as button
            // clicks.
            var buttons = SceneManager.objects.Where(g => g.components.Any(c => c is MonoBehaviour
                && c.GetType().GetMethod(word, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)).ToList();
            if (buttons.Any())
                buttons.ForEach(g => g.SendMessage(word));
            else
                Find<Rigidbody>()?.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(word) { tag = word } });
        }
        Send("Update");
        Send("FixedUpdate");
        // A velocity of (0, 0, 0.1) moves a body 0.002 along z per line.
        foreach (var rb in SceneManager.objects.Select(g => g.GetComponent<Rigidbody>()).Where(rb => rb != null))
            rb.transform.position = rb.transform.position + rb.velocity * Time.fixedDeltaTime;
        // Scene changes wait until the whole frame has run on the old scene.
        if (SceneManager.next != null)
        {
            Load(SceneManager.next);
            SceneManager.next = null;
        }
        var shown = scene;
        if (Find<Rigidbody>() is Rigidbody player)
            shown += $" puan {((dynamic)player.GetComponent<MonoBehaviour>()).puan} karakter {player.transform.position} dusman {Find<NavMeshAgent>().destination}";
        if (Find<TMP_Text>() is TMP_Text text)
            shown += $" {text.text}";
        Console.WriteLine(shown);
    }

    public static T Find<T>() where T : Component => SceneManager.objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    static void Send(string methodName)
    {
        // Iterates over a copy, because handlers may add, destroy or clear objects, and changing
        // the list would break the foreach.
        foreach (var g in SceneManager.objects.ToList())
            g.SendMessage(methodName);
    }
}
