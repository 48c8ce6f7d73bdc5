/*
 * Plays the game's jobs on the scene that Scene.Load builds. The tests call the GameManager and
 * BlueWave handlers directly, as clicks, then check which canvases are enabled and what the script
 * fields hold. Unlock takes a test past the PIN lock, and Play holds the click sequences that
 * several tests share. Several tests write gm.advancement or a flag directly to skip earlier
 * stages. Time passes only through scene.Frame and scene.Wait, so timed effects are checked after
 * a set number of 1/64 s frames.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One short test a job of ../shared/JOBS.md, through the scene that the host builds.</summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new JobTests for each test, so this initializer reloads the level every time.
    /// SceneManager.LoadScene drops the previous test's scripts, time and coroutines, and Start has
    /// already run once Load returns.
    /// </summary>
    readonly Scene scene = Scene.Load();
    GameManager gm => scene.gm;
    BlueWave bw => scene.blueWave;

    /// <summary>Unlocks the phone with its PIN and closes the first popup, onto the menu.</summary>
    void Unlock()
    {
        // The four digits reach the PIN check together; KeypadDigitsUnlockThePhone shows that they
        // bring up canvasIaFirstTime.
        foreach (var digit in new[] { 1, 2, 3, 4 })
        {
            gm.EnterNumberinPIN(digit);
        }
        gm.OkButton(gm.canvasIaFirstTime);
    }

    [Fact]
    public void StartShowsTheLockScreenAndUpdateKeepsTheWindowAtNineToSixteen()
    {
        // The resolution is set before a second Load, which replaces the field's scene, so Start
        // sees a full-screen 1080x1920 window; the local scene and gm shadow the fields.
        Screen.SetResolution(1080, 1920, true);
        var scene = Scene.Load();
        var gm = scene.gm;

        // Start leaves departCanvas as the only enabled canvas, hides the wrong-PIN text, makes
        // the mail, photo and social buttons unclickable and leaves full screen.
        Assert.Equal(new[] { gm.departCanvas }, scene.EnabledCanvases);
        Assert.False(gm.falseEntryText.enabled);
        Assert.False(gm.mailButton.interactable || gm.photoButton.interactable || gm.fbButton.interactable);
        Assert.False(Screen.fullScreen);

        // A frame has to run before the size is read: a window 450 wide becomes 450 × 16 / 9 = 800
        // tall, whatever height was asked for.
        Screen.SetResolution(450, 300, false);
        scene.Frame();
        Assert.Equal((450, 800), (Screen.width, Screen.height));
    }

    [Fact]
    public void ClockShowsHoursAndMinutesSinceTheLevelLoaded()
    {
        // 90 s are 5760 frames of 1/64 s; one minute and thirty seconds reads "0:01", so the
        // seconds are dropped and the minutes take two digits.
        scene.Wait(90);
        Assert.Equal("0:01", scene.hour.hourText[0].text);
    }

    [Fact]
    public void KeypadDigitsUnlockThePhone()
    {
        // numPadScrollbar is one of the objects Scene makes only to pass as an argument; a value
        // of 0.5 puts the PIN pad at local y 0.
        var numPad = scene.Get<Scrollbar>("numPadScrollbar");
        numPad.value = 0.5f;
        gm.SlideBarNumPad(numPad);
        Assert.Equal(0f, gm.PIN.transform.localPosition.y);

        // The lock is expected to open just as it does for Unlock's 1 2 3 4, which requires key 10
        // to take back the 9 typed before it.
        foreach (var key in new[] { 1, 2, 9, 10, 3, 4 })
        {
            gm.EnterNumberinPIN(key);
        }
        Assert.Equal(new[] { gm.canvasIaFirstTime }, scene.EnabledCanvases);
    }

    [Fact]
    public void OkButtonAppliesEachStage()
    {
        Unlock();
        // The conversatiONmary object is deactivated first, so the later check proves that the
        // second OkButton turns it back on.
        gm.conversatiONmary.SetActive(false);
        // Entering the BlueWave code enables wAVECanvas02, which stays enabled beside the menu
        // after the second popup closes; that popup sets advancement to 1 and makes the mail
        // button clickable.
        Play.Code(scene, "7415963");
        gm.OkButton(gm.canvasIAsecondTime);
        Assert.Equal(new[] { gm.menuCanvas, gm.wAVECanvas02 }, scene.EnabledCanvases);
        Assert.Equal(1, gm.advancement);
        Assert.True(gm.mailButton.interactable && gm.conversatiONmary.activeSelf);

        // Stages three and four are reached by writing advancement directly. Each OkButton then
        // points conversation, mail and contact canvas fields at their later versions, which
        // Assert.Same checks by reference.
        gm.advancement = 3;
        gm.OkButton(gm.canvasIAthirdTime);
        Assert.True(gm.fbButton.interactable);
        Assert.Same(gm.soeuretteContactNEW, gm.soeuretteConvCanvas);
        Assert.Same(gm.mailCanvasNEW, gm.mailCanvas);
        Assert.Same(gm.numero02ConvCanvas, gm.Conv3415Canvas);
        Assert.Equal("Numero Masqué", gm.text3415toNumeromasque.text);

        gm.advancement = 4;
        gm.OkButton(gm.canvasIAfourthTime);
        Assert.True(gm.photoButton.interactable);
        Assert.Same(gm.annaSmSCanvasNEW, gm.AnnaConvCanvas);
        Assert.Same(gm.soeurSmsCanvasTRIPLENEW, gm.soeuretteConvCanvas);
    }

    [Fact]
    public void GoingHomeShowsTheStagePopupsAndGoingBackReturns()
    {
        Unlock();
        // Right after the first popup, GoHome from the message list shows the menu alone.
        gm.GoHome(gm.smsCanvas);
        Assert.Equal(new[] { gm.menuCanvas }, scene.EnabledCanvases);

        gm.GoToWAVE();
        Play.Code(scene, "7415963");
        // With the code entered, GoHome shows the second stage popup instead of the menu, and
        // keypad button 7 is clickable again after being pressed during the code.
        gm.GoHome(gm.wAVECanvas02);
        Assert.Equal(new[] { gm.canvasIAsecondTime }, scene.EnabledCanvases);
        Assert.True(scene.Get<Button>("7").interactable);
        gm.OkButton(gm.canvasIAsecondTime);

        gm.advancement = 3;
        // At advancement 3, GoBackToMenu shows the third popup rather than the menu.
        gm.GoBackToMenu(gm.menuCanvas);
        Assert.Equal(new[] { gm.canvasIAthirdTime }, scene.EnabledCanvases);
        gm.OkButton(gm.canvasIAthirdTime);

        // Opening the locked mail with 49054 and going home repoints the mail, meeting-mail and
        // social canvas fields. Leaving the social page then brings the fourth popup and
        // advancement 4.
        gm.GoToMails(gm.menuCanvas);
        gm.mdpMailInput.text = "49054";
        gm.Valider();
        gm.GoHome(gm.mailInconnu);
        Assert.Same(gm.MailCanvasNewNew, gm.mailCanvas);
        Assert.Same(gm.bluewaveachatMail, gm.RDVMail);
        Assert.Same(gm.FbUnlockedCanvas02, gm.fbCanvas);
        gm.GoToFB(gm.menuCanvas);
        gm.GoHome(gm.fbCanvas);
        Assert.Equal(new[] { gm.canvasIAfourthTime }, scene.EnabledCanvases);
        Assert.Equal(4, gm.advancement);

        // Each GoBackTo handler is clicked on a detail canvas and must lead back to its list; for
        // BlueWaves the click starts from the menu.
        Play.Moves(gm.GoBackToSMS, gm.DylanConvCanvas, gm.smsCanvas);
        Play.Moves(gm.GoBackToContacts, gm.albertContact, gm.contactCanvas);
        Play.Moves(gm.GoBackToMails, gm.mailArthur, gm.mailCanvas);
        Play.Moves(gm.GoBackToPhotos, gm.hotelPhotocanvas, gm.photoCanvas);
        Play.Moves(gm.GoBackToBlueWaves, gm.menuCanvas, gm.wAVECanvas02);
    }

    [Fact]
    public void BlueWaveCodeOpensTheWaves()
    {
        Unlock();
        gm.GoToWAVE();
        // GoToWAVE first shows the keypad canvas wAVECanvas; the full code swaps it for
        // wAVECanvas02 and sets hasenteredBlueWave.
        Assert.Equal(new[] { gm.wAVECanvas }, scene.EnabledCanvases);
        Play.Code(scene, "7415963");
        Assert.Equal(new[] { gm.wAVECanvas02 }, scene.EnabledCanvases);
        Assert.True(gm.hasenteredBlueWave);
    }

    [Fact]
    public void WaveValuesGoBetweenScrollbarsFieldsAndImages()
    {
        // Selecting wave 1 shows only the blue waves and makes that wave's own button unclickable.
        bw.SwitchToWave(1);
        Assert.True(bw.blueWaves.enabled && !bw.radioWaves.enabled && !bw.waveButtons[1].interactable);
        // Scrollbars and fields map 0..1 to 0..1000 in both directions: 0.5 reads as "500", and a
        // typed "250" moves the width bar to 0.25.
        bw.scrollheight.value = 0.5f;
        bw.ScrollWave(bw.scrollheight);
        Assert.Equal("500", bw.inputHeight.text);
        Play.Type(bw, bw.inputWidth, "250");
        Assert.Equal(0.25f, bw.scrollwidth.value);
        // The image size is read after a frame: with height 500 and width 250 it is 500 wide and
        // 500 / 999 × 500 ≈ 250.25 tall, compared to three decimals.
        scene.Frame();
        Assert.Equal(500f, bw.blueWaves.rectTransform.sizeDelta.x);
        Assert.Equal(500f / 999f * 500f, bw.blueWaves.rectTransform.sizeDelta.y, 3);

        // Each wave keeps its own pair of values: switching to wave 0 puts the height bar at 0,
        // and returning to wave 1 restores "500" and "250".
        bw.SwitchToWave(0);
        Assert.Equal(0f, bw.scrollheight.value);
        bw.SwitchToWave(1);
        Assert.Equal(("500", "250"), (bw.inputHeight.text, bw.inputWidth.text));
        // Text that is not a number makes InputvalueChanged throw FormatException out to the
        // caller.
        Assert.Throws<FormatException>(() => Play.Type(bw, bw.inputHeight, "abc"));
    }

    [Fact]
    public void EachHeldValuePairRevealsItsPicture()
    {
        // Each row holds a wave, its height and width, the picture revealed and the wave image
        // that picture replaces. secret02 and secret03 are checked through the Image component on
        // their game object.
        var pictures = new (int wave, string height, string width, Image picture, Image waveImage)[]
        {
            (0, "11.43", "753.12", bw.secret01, bw.radioWaves),
            (1, "971.22", "33.86", bw.secret02.GetComponent<Image>(), bw.blueWaves),
            (2, "5.9", "100.24", bw.secret04, bw.wifiWaves),
            (3, "999", "631.11", bw.secret03.GetComponent<Image>(), bw.telWaves),
            (1, "555", "555", bw.secret05, bw.blueWaves),
            (2, "123", "123", bw.secret06, bw.wifiWaves),
        };
        // After Tune's one-second hold, the picture is active but still partly transparent. Three
        // more seconds bring it to full alpha and disable the wave image.
        foreach (var (wave, height, width, picture, waveImage) in pictures)
        {
            Play.Tune(scene, wave, height, width);
            Assert.True(picture.isActiveAndEnabled && picture.color.a < 1f);
            scene.Wait(3);
            Assert.True(picture.color.a >= 1f && !waveImage.enabled);
        }
        // Finding all six relabels maryConvtoPattinson as "???" and points maryConvCanvas at
        // MrPATINSONCONV.
        Assert.Equal("???", gm.maryConvtoPattinson.text);
        Assert.Same(gm.MrPATINSONCONV, gm.maryConvCanvas);
    }

    [Fact]
    public void PlusModeShowsSeveralWavesAtOnce()
    {
        // The BlueWave popup is closed first, so the check shows ActivateBlueWave reopening it.
        gm.ExitthisPopup(gm.popupBlueWave);
        gm.ActivateBlueWave();
        Assert.True(gm.popupBlueWave.activeSelf);
        // Code 15A68K turns plus mode on, hides the popup, its plus button and the radio waves,
        // shows the activated popup, and sets blueWaveOneImage to the plus sprite.
        Play.PlusMode(scene);
        Assert.True(gm.blueWavePlusActivated && gm.popupBlueWavewasActivated.activeSelf);
        Assert.False(gm.popupBlueWave.activeSelf || gm.bluewaveButtonPlus.activeSelf || bw.radioWaves.enabled);
        Assert.Same(gm.blueWavesPlusSprite, gm.blueWaveOneImage.sprite);

        // In plus mode, waves add up instead of replacing each other, and clicking an active wave
        // again turns it off. While on, the button's image is rUsed and its pressed sprite rIdle;
        // once off, its image is rIdle again.
        bw.SwitchToWave(0);
        bw.SwitchToWave(2);
        Assert.True(bw.radioWaves.enabled && bw.wifiWaves.enabled);
        Assert.Same(bw.rUsed, bw.waveButtons[0].GetComponent<Image>().sprite);
        Assert.Same(bw.rIdle, bw.waveButtons[0].spriteState.pressedSprite);
        bw.SwitchToWave(0);
        Assert.False(bw.radioWaves.enabled);
        Assert.Same(bw.rIdle, bw.waveButtons[0].GetComponent<Image>().sprite);
    }

    [Fact]
    public void MessagesOpenEachConversationAndClearItsUnreadMarker()
    {
        Unlock();
        // Each conversation opens from the message list, and opening them clears the 3415, Anna
        // and soeurette unread markers.
        gm.GoToSMS();
        Assert.Equal(new[] { gm.smsCanvas }, scene.EnabledCanvases);
        Play.Moves(gm.GoToDylanConv, gm.smsCanvas, gm.DylanConvCanvas);
        Play.Moves(gm.GoTo3415Conv, gm.smsCanvas, gm.Conv3415Canvas);
        Play.Moves(gm.GoToAnnaConv, gm.smsCanvas, gm.AnnaConvCanvas);
        Play.Moves(gm.GoToNumero01Conv, gm.smsCanvas, gm.numeromasque01ConvCanvas);
        Play.Moves(gm.GoToNumero02Conv, gm.smsCanvas, gm.numero02ConvCanvas);
        Play.Moves(gm.GoToJohnConv, gm.smsCanvas, gm.JohConvCanvas);
        Play.Moves(gm.GoToPaPaConv, gm.smsCanvas, gm.papaConvCanvas);
        Play.Moves(gm.GoToSoeuretteConv, gm.smsCanvas, gm.soeuretteConvCanvas);
        Play.Moves(gm.GoToMaryCanvas, gm.smsCanvas, gm.maryConvCanvas);
        Assert.False(gm.text3415nonlu.enabled || gm.textAnnanonlu.enabled || gm.textsoeurettenonlu.enabled);
    }

    [Fact]
    public void ContactsScrollAndOpenEachCard()
    {
        Unlock();
        gm.GoToContacts();
        Assert.Equal(new[] { gm.contactCanvas }, scene.EnabledCanvases);
        // At value 1, the contact list sits at local y 326.
        var scrollbar = scene.Get<Scrollbar>("contactsScrollbar");
        scrollbar.value = 1f;
        gm.MoveContactsWithScrollBar(scrollbar);
        Assert.Equal(326f, gm.ContactbuttonList.transform.localPosition.y);

        // There are fifteen contact cards, each opened from the contact list.
        var cards = new (Action<Canvas> open, Canvas card)[]
        {
            (gm.GoToAlbertContact, gm.albertContact), (gm.GoToAnnaContact, gm.annaContact),
            (gm.GoTobobbyContact, gm.bobbyContact), (gm.GoToDylanContact, gm.dylanContact),
            (gm.GoToJeremyContact, gm.jeremyContact), (gm.GoToJohnContact, gm.johnContact),
            (gm.GoToliliContact, gm.liliContact), (gm.GoToLouiseContact, gm.louiseContact),
            (gm.GoToMamanContact, gm.mamanContact), (gm.GoToMaxContact, gm.maxContact),
            (gm.GoToNicoContact, gm.nicoContact), (gm.GoToPapaContact, gm.papaContact),
            (gm.GoToSoeuretteContact, gm.soeuretteContact), (gm.GoToSylvieContact, gm.SylvieContact),
            (gm.GoToMyContact, gm.myContact),
        };
        foreach (var (open, card) in cards)
        {
            Play.Moves(open, gm.contactCanvas, card);
        }
    }

    [Fact]
    public void PhotosOpenFromTheMenuAndFromACanvas()
    {
        Unlock();
        gm.GoToPhotos();
        Assert.Equal(new[] { gm.photosCanvas }, scene.EnabledCanvases);
        // GoToPhotos has two forms. Without an argument it shows photosCanvas; given a canvas, it
        // closes that canvas and opens photoCanvas.
        Play.Moves(gm.GoToPhotos, gm.hotelPhotocanvas, gm.photoCanvas);
        Play.Moves(gm.GoToHotelPhoto, gm.photoCanvas, gm.hotelPhotocanvas);
        Play.Moves(gm.GoToMariagePhoto, gm.photoCanvas, gm.mariagePhotoCanvas);
        Play.Moves(gm.GoToconcertPhoto, gm.photoCanvas, gm.concertPhotoCanvas);
        Play.Moves(gm.GoToAmiPhoto, gm.photoCanvas, gm.amiPhotocanvas);
    }

    [Fact]
    public void PrivatePhotosOpenWithTheirPassword()
    {
        Unlock();
        // photoPriveesPopup is one of Scene's argument-only objects: an Image whose game object
        // the handlers hide and show.
        var popup = scene.Get<Image>("photoPriveesPopup");
        gm.RetourPopupu(popup);
        Assert.False(popup.gameObject.activeSelf);
        gm.LaunchPopupPhotoPrivees(popup);
        Assert.True(popup.gameObject.activeSelf);

        gm.GoToPhotos(gm.menuCanvas);
        // Password 112233 hides the popup and leaves photoPrivees as the only enabled canvas.
        gm.mdpPhotoInput.text = "112233";
        gm.Validate(popup);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(new[] { gm.photoPrivees }, scene.EnabledCanvases);
        Play.Moves(gm.GoToAgentBlueFoxPhoto, gm.photoPrivees, gm.agentBluePhoto);
        Play.Moves(gm.GoToMinistreYuriPhoto, gm.photoPrivees, gm.ministreYuriPhoto);
    }

    [Fact]
    public void SocialPageUnlocksWithMailAndPassword()
    {
        Unlock();
        gm.GoToFB(gm.menuCanvas);
        Assert.Equal(new[] { gm.fbCanvas }, scene.EnabledCanvases);
        // The news marker is off when the social page first opens; the address with password
        // 141692 then points fbCanvas at the unlocked page.
        Assert.False(gm.newsUpdate.enabled);

        gm.mail.text = "joueur@mail.example";
        gm.mdp.text = "141692";
        gm.UnlockPassword();
        Assert.Equal(new[] { gm.fbUnlockedCanvas }, scene.EnabledCanvases);
        Assert.Same(gm.fbUnlockedCanvas, gm.fbCanvas);
    }

    [Fact]
    public void MailsOpenAndTheLockedMailTakesItsPassword()
    {
        Unlock();
        // Mail opens only from advancement 1, set directly here; each mail is then opened from the
        // mail list.
        gm.advancement = 1;
        Play.Moves(gm.GoToMails, gm.menuCanvas, gm.mailCanvas);
        Play.Moves(gm.GoToMailCrypt, gm.mailCanvas, gm.mailCrypteCanvas);
        Play.Moves(gm.GoToMailContactArthur, gm.mailCanvas, gm.mailArthur);
        Play.Moves(gm.GoToMailExamen, gm.mailCanvas, gm.mailExamenDr);
        Play.Moves(gm.GoToMailConcert, gm.mailCanvas, gm.mailConcert);
        Play.Moves(gm.GoToMailProduit, gm.mailCanvas, gm.maillafnac);
        Play.Moves(gm.GoToMailRDV, gm.mailCanvas, gm.RDVMail);
        Play.Moves(gm.GoToTicketPhoto, gm.mailCanvas, gm.ticketPhoto);

        // Retour closes the password box. Entering 49054 closes both the box and the mail list and
        // opens mailInconnu.
        gm.openlemdp();
        gm.Retour();
        Assert.False(gm.mdpMail.activeSelf);
        gm.openlemdp();
        gm.mdpMailInput.text = "49054";
        gm.Valider();
        Assert.False(gm.mdpMail.activeSelf || gm.mailCanvas.enabled);
        Assert.True(gm.mailInconnu.enabled);
    }

    [Fact]
    public void EndingRunsOnceAndPlaysTheDialogue()
    {
        Unlock();
        var quits = 0;
        Action quit = () => quits++;
        // Advancement 4 and the both-pictures flag are set directly. Leaving conversation
        // maryConvCanvas then lets the next frame start the ending: advancement 5, with SMSUpdate
        // and newsSmsPattinson enabled.
        gm.advancement = 4;
        gm.hasfoundBothPicturesatsametimeBlueway = true;
        gm.GoToMaryCanvas(gm.menuCanvas);
        gm.GoHome(gm.maryConvCanvas);
        scene.Frame();
        Assert.Equal(5, gm.advancement);
        Assert.True(gm.SMSUpdate.enabled && gm.newsSmsPattinson.enabled);
        // SMSUpdate is switched off and another frame runs; it stays off, so the ending starts
        // only once.
        gm.SMSUpdate.enabled = false;
        scene.Frame();
        Assert.False(gm.SMSUpdate.enabled);

        // Reopening the conversation shows pattinsonEndCanvas, whose dialogue scrollbar moves with
        // time. It reads 0.622 after 2 s, then 1 and no longer interactable after 16 s more.
        gm.GoToMaryCanvas(gm.menuCanvas);
        Assert.True(gm.pattinsonEndCanvas.enabled);
        scene.Wait(2);
        Assert.Equal(0.622f, gm.pattinsonDialogue.value);
        scene.Wait(16);
        Assert.Equal(1f, gm.pattinsonDialogue.value);
        Assert.False(gm.pattinsonDialogue.interactable);

        // WIN leaves CANVASWIN as the only enabled canvas. End raises Application.quitting once,
        // and the handler is removed afterwards because that static event outlives the test.
        gm.WIN();
        Assert.Equal(new[] { gm.CANVASWIN }, scene.EnabledCanvases);
        gm.LOSE();
        Assert.True(gm.CANVASLOSE.enabled);
        Application.quitting += quit;
        gm.End();
        Application.quitting -= quit;
        Assert.Equal(1, quits);
    }
}
