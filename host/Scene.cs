using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built from the scripts' public fields: one GameManager, one BlueWave and
/// one HOUR, and a new object named after each field of a UnityEngine type.
/// </summary>
public class Scene
{
    /// <summary>A frame is 1/64 s, so whole and half seconds pass in whole frames.</summary>
    public const float FrameTime = 1f / 64;

    public readonly Dictionary<string, object> objects = new Dictionary<string, object>();
    public readonly GameManager gm;
    public readonly BlueWave blueWave;
    public readonly HOUR hour;
    public readonly MonoBehaviour[] scripts;

    /// <summary>Begins the level anew, builds the scene and runs its first frame, where Start runs.</summary>
    public static Scene Load()
    {
        SceneManager.LoadScene();
        var scene = new Scene();
        scene.Frame();
        return scene;
    }

    Scene()
    {
        gm = new GameObject("GameManager").AddComponent<GameManager>();
        blueWave = new GameObject("BlueWave").AddComponent<BlueWave>();
        hour = new GameObject("HOUR").AddComponent<HOUR>();
        scripts = new MonoBehaviour[] { gm, blueWave, hour };
        foreach (var script in scripts)
        {
            Fill(script);
        }
        // Objects that the handlers only receive as arguments.
        Make(typeof(Scrollbar), "numPadScrollbar");
        Make(typeof(Scrollbar), "contactsScrollbar");
        Make(typeof(Image), "photoPriveesPopup");
    }

    public T Get<T>(string name) => (T)objects[name];

    public IEnumerable<Canvas> EnabledCanvases => objects.Values.OfType<Canvas>().Where(canvas => canvas.enabled);

    public void Frame() => SceneManager.Frame(FrameTime);

    public void Wait(float seconds)
    {
        for (var left = seconds; left > 0; left -= FrameTime)
        {
            SceneManager.Frame(Math.Min(left, FrameTime));
        }
    }

    void Fill(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType;
            if (type == typeof(GameManager))
            {
                field.SetValue(script, gm);
            }
            else if (type == typeof(BlueWave))
            {
                field.SetValue(script, blueWave);
            }
            else if (type.IsArray && IsEngineType(type.GetElementType()))
            {
                var array = (Array)field.GetValue(script);
                if (array.Length == 0)
                {
                    // HOUR.hourText is declared empty: the scene gives it one Text, the status-bar clock.
                    array = Array.CreateInstance(type.GetElementType(), 1);
                }
                for (var i = 0; i < array.Length; i++)
                {
                    // EnterNumberBlueWaveCode appends the button's name, so the keypad's are its digits.
                    var name = field.Name == nameof(GameManager.bluecodetexts) ? (i + 1).ToString() : field.Name + i;
                    array.SetValue(Make(type.GetElementType(), name), i);
                }
                field.SetValue(script, array);
            }
            else if (IsEngineType(type))
            {
                field.SetValue(script, Make(type, field.Name));
            }
        }
    }

    static bool IsEngineType(Type type) => type.Assembly == typeof(GameObject).Assembly;

    object Make(Type type, string name)
    {
        object made;
        if (type == typeof(Sprite))
        {
            made = new Sprite { name = name };
        }
        else if (type == typeof(GameObject))
        {
            made = new GameObject(name);
        }
        else
        {
            var gameObject = new GameObject(name);
            var component = (Behaviour)typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(type).Invoke(gameObject, null);
            if (component is Button)
            {
                gameObject.AddComponent<Image>();
            }
            // Canvases start disabled, so the screen that Start shows is the only one.
            component.enabled = !(component is Canvas);
            made = component;
        }
        objects.Add(name, made);
        return made;
    }
}
