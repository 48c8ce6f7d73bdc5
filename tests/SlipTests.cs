/*
 * Plays three story steps through a scene and checks the flag, canvases and slider each step
 * leaves. xUnit makes a new instance per test, so each fact loads its own scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The three slips that stopped the story, each played through the scene.</summary>
public class SlipTests
{
    readonly Scene scene = Scene.Load();

    [Fact]
    public void BothPicturesFoundWifiFirstThenRadioSetTheFlag()
    {
        Play.PlusMode(scene);
        // Index 2 is tuned before index 0, the order the test name gives.
        Play.Tune(scene, 2, "123", "123");
        Play.Tune(scene, 0, "11.43", "753.12");
        Assert.True(scene.gm.hasfoundBothPicturesatsametimeBlueway);
    }

    [Fact]
    public void LeavingTheUnlockedMailForTheMenuSwapsInTheNewMailAndRdvMail()
    {
        var gm = scene.gm;
        gm.advancement = 1;
        gm.mdpMailInput.text = "49054";
        gm.Valider();
        gm.GoBackToMenu(gm.mailInconnu);

        gm.GoToMails(gm.menuCanvas);
        Assert.True(scene.Get<Canvas>("MailCanvasNewNew").enabled);
        gm.GoToMailRDV(gm.mailCanvas);
        Assert.True(gm.bluewaveachatMail.enabled);
    }

    [Fact]
    public void HeightFieldSubmittedRightAfterPlusModeIsANumber()
    {
        Play.PlusMode(scene);
        scene.blueWave.InputvalueChanged(scene.blueWave.inputHeight);
        // The height field must yield zero right after plus mode.
        Assert.Equal(0f, scene.blueWave.scrollheight.value);
    }
}
