// The start: builds the scene and plays the lines typed on standard input, one a click or command.
//   NAME [ARG]         a click: the public method NAME of GameManager or BlueWave, ARG being an
//                      integer where the method takes one, else the name of a scene object
//   set NAME [VALUE]   types VALUE into input field NAME (nothing clears it), or moves scrollbar NAME
//   wait SECONDS       lets that much time pass in frames
//   window W H         the player resizes the window
//   show NAME          one scene object's state, or a script's public field
// After a click, wait and window, a frame runs and the enabled canvases are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var scene = Scene.Load();
var quit = false;
Application.quitting += () => quit = true;
PrintCanvases();

string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        switch (words[0])
        {
            case "set":
                var value = string.Join(' ', words.Skip(2));
                if (scene.objects[words[1]] is InputField input)
                {
                    input.text = value;
                }
                else
                {
                    scene.Get<Scrollbar>(words[1]).value = float.Parse(value);
                }
                break;
            case "wait":
                scene.Wait(float.Parse(words[1]));
                PrintCanvases();
                break;
            case "window":
                Screen.SetResolution(int.Parse(words[1]), int.Parse(words[2]), Screen.fullScreen);
                scene.Frame();
                PrintCanvases();
                Console.WriteLine($"window: {Screen.width}x{Screen.height}");
                break;
            case "show":
                Console.WriteLine($"{words[1]}: {Show(words[1])}");
                break;
            default:
                Click(words[0], words.Skip(1).ToArray());
                scene.Frame();
                PrintCanvases();
                break;
        }
    }
    catch (Exception e)
    {
        PrintError(e);
    }
}

void Click(string name, string[] args)
{
    var (script, method) = scene.scripts
        .SelectMany(s => s.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(m => (s, m)))
        .FirstOrDefault(pair => pair.m.Name == name && pair.m.GetParameters().Length == args.Length);
    if (method == null)
    {
        throw new ArgumentException($"no click {name} with {args.Length} argument(s)");
    }
    var parameters = method.GetParameters();
    var values = args.Select((arg, i) => parameters[i].ParameterType == typeof(int) ? int.Parse(arg) : scene.objects[arg]).ToArray();
    try
    {
        method.Invoke(script, values);
    }
    catch (TargetInvocationException e)
    {
        // As in Unity, a handler's exception is printed and play goes on.
        PrintError(e.InnerException);
    }
}

void PrintError(Exception e)
{
    Console.WriteLine($"{e.GetType().Name}: {e.Message}");
}

void PrintCanvases()
{
    Console.WriteLine("canvases: " + string.Join(' ', scene.EnabledCanvases.Select(canvas => canvas.name)));
}

string Show(string name)
{
    if (!scene.objects.TryGetValue(name, out var found))
    {
        var script = scene.scripts.FirstOrDefault(s => s.GetType().GetField(name) != null) ?? throw new ArgumentException($"nothing named {name}");
        var fieldValue = script.GetType().GetField(name).GetValue(script);
        return fieldValue is UnityEngine.Object named ? named.name : fieldValue?.ToString();
    }
    var parts = new List<string>();
    var gameObject = found as GameObject ?? (found as Component)?.gameObject;
    if (found is Behaviour behaviour)
    {
        parts.Add($"enabled {behaviour.enabled}");
    }
    if (gameObject != null)
    {
        parts.Add($"active {gameObject.activeSelf}");
    }
    if (found is GameObject)
    {
        var position = gameObject.transform.localPosition;
        parts.Add($"position ({position.x}, {position.y}, {position.z})");
    }
    if (found is Text text)
    {
        parts.Add($"text \"{text.text}\"");
    }
    if (found is InputField field)
    {
        parts.Add($"text \"{field.text}\"");
    }
    if (found is Scrollbar scrollbar)
    {
        parts.Add($"value {scrollbar.value}, interactable {scrollbar.interactable}");
    }
    if (found is Button button)
    {
        parts.Add($"interactable {button.interactable}");
    }
    var image = found as Image ?? gameObject?.GetComponent<Image>();
    if (image != null)
    {
        var size = image.rectTransform.sizeDelta;
        parts.Add($"alpha {image.color.a}, size ({size.x}, {size.y}), sprite {image.sprite?.name ?? "none"}");
    }
    if (found is Sprite sprite)
    {
        parts.Add($"sprite {sprite.name}");
    }
    return string.Join(", ", parts);
}
