// The console player: does the host's part of the engine. It loads build index 0 and runs frames only
// on `wait`; every other command acts between frames, as a click or the inspector would.
// Commands, one a line (blank and # lines skipped); OBJECT is an active object's name, else a tag:
//   click OBJECT METHOD            calls that public method on the object's scripts, as a button does
//   set OBJECT COMPONENT.FIELD V   sets a field (int, float, bool, string, byte; three numbers for a Vector3)
//   get OBJECT COMPONENT.FIELD     prints a field (or a property, such as Transform.localEulerAngles)
//                                  FIELD may be a dotted path, such as Car_Body_Material.color
//   send OBJECT MESSAGE [TAG]      OnCollisionEnter, OnTriggerEnter / OnTriggerStay (collider tagged TAG), OnDrawGizmos
//   key KEY                        releases a key
//   wait SECONDS                   runs frames for that long at the normal time scale
//   load SCENE                     loads a scene by name
//   show [OBJECT]                  the scene's name and its active objects, with texts, sliders and buttons
//   prefs                          every saved key and value
//   quit                           saves the prefs and ends, as the end of input does
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
        PlayerPrefs.Save();
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); return;
            case "key": Engine.ReleaseKey(Enum.Parse<KeyCode>(w[1])); return;
            case "load": Engine.Load(Engine.SceneIndexOf(w[1])); Engine.EndFrame(); return;
            case "prefs":
                foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
                    Console.WriteLine(p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
                return;
            case "show":
                Console.WriteLine("Scene " + Engine.SceneName);
                foreach (GameObject g in w.Length > 1 ? new[] { Target(w[1]) } : Engine.Live().Where(g => g.transform.parent == null).ToArray())
                    if (g != null) Show(g, 1);
                return;
        }
        GameObject target = w.Length > 1 ? Target(w[1]) : null;
        if (target == null || w.Length < 3)
        {
            Console.WriteLine(target == null && w.Length > 1 ? "No active object or tag " + w[1] : "Unknown command: " + string.Join(" ", w));
            return;
        }
        switch (w[0])
        {
            case "click":
                if (!Engine.Click(target, w[2]))
                    Console.WriteLine("No public method " + w[2] + " on " + target.name);
                break;
            case "send":
                object argument = w[2] == "OnCollisionEnter" ? new Collision() : w.Length > 3 ? (object)GameObject.FindWithTag(w[3])?.GetComponent<Collider>() : null;
                if (!Engine.Send(target, w[2], argument == null ? new object[0] : new[] { argument }))
                    Console.WriteLine("No script on " + target.name + " takes " + string.Join(" ", w.Skip(2)));
                break;
            case "set":
            case "get":
                string[] path = w[2].Split('.');
                object owner = target.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == path[0]);
                for (int i = 1; i < path.Length - 1 && owner != null; i++) owner = Read(owner, path[i]);
                FieldInfo field = path.Length > 1 ? owner?.GetType().GetField(path[^1]) : null;
                PropertyInfo property = field == null && w[0] == "get" && path.Length > 1 ? owner?.GetType().GetProperty(path[^1]) : null;
                if (field == null && property == null) Console.WriteLine("No field " + w[2] + " on " + target.name);
                else if (w[0] == "get") Console.WriteLine(w[2] + " = " + Convert.ToString(field != null ? field.GetValue(owner) : property.GetValue(owner), CultureInfo.InvariantCulture));
                else if (w.Length > 3)
                {
                    try { field.SetValue(owner, Value(w.Skip(3).ToArray(), field.FieldType)); }
                    catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                    {
                        Console.WriteLine("Cannot set " + w[2] + " (" + field.FieldType.Name + ") to " + string.Join(" ", w.Skip(3)));
                    }
                }
                break;
            default:
                Console.WriteLine("Unknown command: " + w[0]);
                return;
        }
        Engine.EndFrame();
    }

    // A field's value, else a property's, else null.
    static object Read(object owner, string name)
    {
        FieldInfo field = owner.GetType().GetField(name);
        return field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name)?.GetValue(owner);
    }

    static object Value(string[] words, Type type)
    {
        if (type == typeof(Vector3) && words.Length == 3)
        {
            float[] v = words.Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        return Convert.ChangeType(string.Join(" ", words), type, CultureInfo.InvariantCulture);
    }

    static GameObject Target(string name) { return GameObject.Find(name) ?? GameObject.FindWithTag(name); }

    static void Show(GameObject g, int depth)
    {
        string line = new string(' ', depth * 2) + g.name;
        if (g.GetComponent<Text>() is Text text) line += "  \"" + text.text + "\"";
        if (g.GetComponent<Slider>() is Slider slider) line += "  slider " + slider.value.ToString(CultureInfo.InvariantCulture);
        if (g.GetComponent<Button>() is Button button) line += button.interactable ? "  button" : "  button (not interactable)";
        Console.WriteLine(line);
        for (int i = 0; i < g.transform.childCount; i++)
            if (g.transform.GetChild(i).gameObject.activeSelf) Show(g.transform.GetChild(i).gameObject, depth + 1);
    }
}
