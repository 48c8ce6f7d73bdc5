using UnityEngine.UI;

/// <summary>Clicks that several tests play, as the player makes them.</summary>
static class Play
{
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
}
