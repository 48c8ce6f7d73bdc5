/*
 * Checks the rules the jobs rest on, along with their failure paths. These cover when the PIN is
 * checked, wrong keypad digits, wrong passwords and codes, the mail's stage gate, the exact text
 * and hold time that reveal a hidden picture, and the conditions for advancement 3 and the
 * both-pictures flag. Each test starts from a freshly loaded level on the lock screen and calls
 * the handlers directly.
 */
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on, through the scene that the host builds.</summary>
public class RuleTests
{
    /// <summary>
    /// A new instance per test means each test starts at advancement 0 with only departCanvas
    /// enabled.
    /// </summary>
    readonly Scene scene = Scene.Load();
    GameManager gm => scene.gm;
    BlueWave bw => scene.blueWave;

    [Fact]
    public void PinIsCheckedOnlyAtFourDigitsAndClearedOnAMismatch()
    {
        // Keys 10 and 12 add no digit: 10 on an empty entry, and 12 after a 5, both leave the
        // field empty.
        gm.EnterNumberinPIN(10);
        Assert.Equal("", gm.pinInput.text);
        gm.EnterNumberinPIN(5);
        gm.EnterNumberinPIN(12);
        Assert.Equal("", gm.pinInput.text);

        // Three digits raise no error. The fourth triggers the check, and 5678 fails: the error
        // text shows, the lock screen stays and the entry is cleared.
        foreach (var digit in new[] { 5, 6, 7 })
        {
            gm.EnterNumberinPIN(digit);
        }
        Assert.False(gm.falseEntryText.enabled);
        gm.EnterNumberinPIN(8);
        Assert.True(gm.falseEntryText.enabled && gm.departCanvas.enabled);
        Assert.Equal("", gm.pinInput.text);
    }

    [Fact]
    public void WrongBlueWaveDigitShowsTheErrorAndResetsTheKeypad()
    {
        // The error text is hidden first so it can be seen to appear. Six right digits disable
        // button 6; a wrong seventh digit shows the error, makes the keys clickable again and
        // empties enteredBlueCode.
        gm.errorText.enabled = false;
        Play.Code(scene, "741596");
        Assert.False(scene.Get<Button>("6").interactable);
        Play.Code(scene, "8");
        Assert.True(gm.errorText.enabled && scene.Get<Button>("6").interactable);
        Assert.Equal("", gm.enteredBlueCode);
        Assert.False(gm.wAVECanvas02.enabled || gm.hasenteredBlueWave);
    }

    [Fact]
    public void MailStaysClosedBeforeAdvancementOne()
    {
        // Start shows only the lock screen, so the menu is enabled by hand.
        gm.menuCanvas.enabled = true;
        gm.GoToMails(gm.menuCanvas);
        Assert.True(gm.menuCanvas.enabled);
        Assert.False(gm.mailCanvas.enabled);
    }

    [Fact]
    public void HiddenValuesMatchOnlyTheirExactTextHeldForASecond()
    {
        // Matching compares text, so "11.430" held a full second reveals nothing; neither does the
        // right value held half a second and then changed.
        Play.Tune(scene, 0, "11.430", "753.12");
        Assert.False(bw.secret01.enabled);

        Play.Type(bw, bw.inputHeight, "11.43");
        scene.Wait(0.5f);
        Play.Type(bw, bw.inputHeight, "11.44");
        scene.Wait(1f);
        Assert.False(bw.secret01.enabled);
    }

    [Fact]
    public void AdvancementReachesThreeOnlyOnceBothSecretsTwoAndThreeAreFound()
    {
        // Advancement stays 0 after the second secret alone and becomes 3 once the third is also
        // found.
        Play.Tune(scene, 1, "971.22", "33.86");
        Assert.Equal(0, gm.advancement);
        Play.Tune(scene, 3, "999", "631.11");
        Assert.Equal(3, gm.advancement);
    }

    [Fact]
    public void BothPicturesFlagNeedsBothShowingAtOnce()
    {
        // Without plus mode, tuning both pairs in turn leaves the flag unset; after plus mode, the
        // same pairs set it.
        Play.Tune(scene, 0, "11.43", "753.12");
        Play.Tune(scene, 2, "123", "123");
        Assert.False(gm.hasfoundBothPicturesatsametimeBlueway);

        Play.PlusMode(scene);
        Play.Tune(scene, 0, "11.43", "753.12");
        Play.Tune(scene, 2, "123", "123");
        Assert.True(gm.hasfoundBothPicturesatsametimeBlueway);
    }

    [Fact]
    public void WrongPasswordsAndCodesClearTheirFieldAndOpenNothing()
    {
        // Each wrong entry is cleared and opens nothing, and a lower-case k fails the plus code.
        // The lock screen stays the only canvas, and the right PIN afterwards still opens the
        // first popup.
        gm.pinInput.text = "4321";
        gm.EnterPIN(gm.pinInput);
        Assert.True(gm.falseEntryText.enabled && gm.departCanvas.enabled);
        Assert.Equal("", gm.pinInput.text);

        gm.bluewavePlusInput.text = "15A68k";
        gm.ValidateCode();
        Assert.Equal("", gm.bluewavePlusInput.text);
        Assert.False(gm.blueWavePlusActivated);

        gm.indicemdpPhoto.enabled = false;
        gm.mdpPhotoInput.text = "112234";
        gm.Validate(scene.Get<Image>("photoPriveesPopup"));
        Assert.Equal("", gm.mdpPhotoInput.text);
        Assert.True(gm.indicemdpPhoto.enabled);

        gm.mail.text = "joueur@mail.example";
        gm.mdp.text = "141693";
        gm.UnlockPassword();
        Assert.NotSame(gm.fbUnlockedCanvas, gm.fbCanvas);

        gm.mdpMailInput.text = "49055";
        gm.Valider();
        Assert.Equal("", gm.mdpMailInput.text);
        Assert.Equal(new[] { gm.departCanvas }, scene.EnabledCanvases);

        gm.pinInput.text = "1234";
        gm.EnterPIN(gm.pinInput);
        Assert.Equal(new[] { gm.canvasIaFirstTime }, scene.EnabledCanvases);
    }
}
