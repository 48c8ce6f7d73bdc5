using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Clicks that several tests play, as the player makes them.</summary>
static class Play
{
    /// <summary>Presses the BlueWave keypad buttons named by the digits.</summary>
    public static void Code(Scene scene, string digits)
    {
        foreach (var digit in digits)
        {
            scene.gm.EnterNumberBlueWaveCode(scene.Get<Button>(digit.ToString()));
        }
    }

    public static void PlusMode(Scene scene)
    {
        scene.gm.bluewavePlusInput.text = "15A68K";
        scene.gm.ValidateCode();
    }

    /// <summary>Selects a wave, types its height and width and holds them for the second a picture needs.</summary>
    public static void Tune(Scene scene, int wave, string height, string width)
    {
        var blueWave = scene.blueWave;
        blueWave.SwitchToWave(wave);
        Type(blueWave, blueWave.inputHeight, height);
        Type(blueWave, blueWave.inputWidth, width);
        scene.Wait(1f);
    }

    public static void Type(BlueWave blueWave, InputField field, string value)
    {
        field.text = value;
        blueWave.InputvalueChanged(field);
    }

    /// <summary>Clicks a button on the canvas <paramref name="from"/> and checks that it leads to <paramref name="to"/>.</summary>
    public static void Moves(Action<Canvas> click, Canvas from, Canvas to)
    {
        from.enabled = true;
        click(from);
        Assert.False(from.enabled);
        Assert.True(to.enabled);
    }
}
