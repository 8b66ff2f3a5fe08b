// Does the host's part that the Unity engine would: starts the game, runs the frames, passes the
// player's typed commands to the handlers and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The game time of one frame, in seconds.
    /// </summary>
    public const float Step = 0.1f;

    public static void Main()
    {
        Start("PlayerPrefs.txt");
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
                if (!Host.Quitting)
                {
                    Host.Frame(Step);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        Host.Quit();
    }

    /// <summary>
    /// Reads the PlayerPrefs file, builds the scene, sends Awake and runs the first two frames: the
    /// first shows the adopted dogs and gives them their Start at its end, the second runs their
    /// Update, which turns a named dog's button on.
    /// </summary>
    public static void Start(string prefsFile)
    {
        Host.Reset(prefsFile);
        Scene.Build();
        Host.Load();
        Host.Frame(Step);
        Host.Frame(Step);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "quit")
        {
            Host.Quit();
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
        {
            for (int i = 0; i < Math.Round(seconds / Step); i++)
            {
                Host.Frame(Step);
            }
        }
        else if (words[0] == "mouse" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
        {
            Input.mousePosition = new Vector3(x, y);
        }
        else if (words[0] == "type" && words.Length >= 2 && Find(words[1]).FirstOrDefault(g => g.GetComponent<InputField>() != null) is GameObject field)
        {
            field.GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
        }
        else if (words[0] == "show")
        {
            GameObject[] shown = words.Length == 1 ? null : Find(words[1]);
            foreach (GameObject g in Host.Objects.Where(g => g.activeInHierarchy && (shown == null || Within(g, shown))))
            {
                Console.WriteLine(Describe(g));
            }
        }
        else if (words.Length < 2 || !Tap(words[0], words[1], words.Length > 2 ? words[2] : null))
        {
            Console.WriteLine("no such command or object: " + line);
        }
    }

    /// <summary>
    /// Calls the public method on the first script of an active object of that name that has it,
    /// with the argument converted to its parameter's type. A handler that a button carries is
    /// called only while that button is shown and on.
    /// </summary>
    static bool Tap(string name, string method, string argument)
    {
        foreach (MonoBehaviour script in Find(name).SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            MethodInfo handler = script.GetType().GetMethod(method);
            ParameterInfo[] parameters = handler?.GetParameters();
            if (handler != null && parameters.Length == (argument == null ? 0 : 1))
            {
                if (Scene.OnClick.TryGetValue(method, out string field) && script.GetType().GetField(field)?.GetValue(script) is GameObject button
                    && !(button.activeInHierarchy && button.GetComponent<Button>().interactable))
                {
                    Console.WriteLine("the button " + field + " is off");
                    return true;
                }
                Type type = argument == null ? null : parameters[0].ParameterType;
                handler.Invoke(script, argument == null ? null : new[]
                {
                    type.IsEnum ? Enum.Parse(type, argument) : Convert.ChangeType(argument, type, CultureInfo.InvariantCulture)
                });
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Active objects with that name, or whose path ends with it ("Mix/NameField").
    /// </summary>
    public static GameObject[] Find(string name)
    {
        return Host.Objects.Where(g => g.activeInHierarchy && ("/" + Path(g)).EndsWith("/" + name)).ToArray();
    }

    static bool Within(GameObject g, GameObject[] shown)
    {
        return shown.Contains(g) || (g.transform.parent != null && Within(g.transform.parent.gameObject, shown));
    }

    static string Path(GameObject g)
    {
        return g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
    }

    static string Describe(GameObject g)
    {
        Vector3 at = g.transform.position;
        string line = Path(g) + " (" + at.x.ToString("0.##") + ", " + at.y.ToString("0.##") + ")";
        foreach (Component c in g.GetComponents<Component>())
        {
            line += c switch
            {
                Text text => " \"" + text.text + "\"",
                Button button => button.interactable ? " [on]" : " [off]",
                Slider slider => " slider " + slider.value,
                InputField input => " input \"" + input.text + "\"",
                Image image => " image " + image.sprite?.name,
                SpriteRenderer renderer => " sprite " + renderer.sprite?.name,
                Animator animator when animator.LastTrigger != null => " anim " + animator.LastTrigger,
                _ => ""
            };
        }
        return line;
    }
}
