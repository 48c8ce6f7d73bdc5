/*
 * A phone-style narrative game is driven entirely by enabling one UI Canvas and disabling the one
 * the player came from. Progress is held in the advancement counter and several bool flags.
 * OkButton, GoHome and GoBackToMenu read these to choose which assistant screen or menu appears
 * and to unlock buttons. Several canvas fields are reassigned at run time to newer screens, so the
 * same navigation method opens a different screen later in the story. Update also keeps the window
 * at a 9:16 portrait shape and starts the ending once both end flags are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component holds every screen reference and every puzzle answer, and exposes public methods
/// that UI buttons call with the canvas being left.
/// </summary>
public class GameManager : MonoBehaviour
{
    //Intialisation du canvas (Mot de passe au démarrage du jeu)
    public Canvas departCanvas;
    /// <summary>
    /// Shown by EnterPIN and EnterNumberinPIN on a wrong PIN. It is hidden only in Start, so it
    /// stays visible after later attempts.
    /// </summary>
    public Text falseEntryText;
    /// <summary>
    /// Built one digit at a time by EnterNumberinPIN. Both PIN checks clear this field, not the one
    /// passed to EnterPIN.
    /// </summary>
    public InputField pinInput;
    public GameObject PIN;

    //Conversations spéciales
    public bool hasenteredBlueWave = false;     //true si le joueur a rentré la blueWave première fois
    /// <summary>
    /// Stage counter. OkButton sets it to 1, GoHome and GoBackToMenu set it to 4, and THEEND sets
    /// it to 5. GoToMails needs at least 1, OkButton branches on 3 and 4, and GoToMaryCanvas
    /// branches on 4 and 5.
    /// </summary>
    public int advancement = 0;

    //Canvas concis (menu, messages, photos, FB, Mails, Wave, Contacts)
    public Canvas menuCanvas;
    /// <summary>
    /// The inspector value is only the starting target for many of these fields. mailCanvas,
    /// soeuretteConvCanvas, Conv3415Canvas, AnnaConvCanvas, maryConvCanvas, MrPATINSONCONV and
    /// fbCanvas are overwritten as stages advance.
    /// </summary>
    public Canvas smsCanvas;
    public Canvas photosCanvas;
    public Canvas wAVECanvas;
    public Canvas wAVECanvas02;
    public Canvas contactCanvas;
    public Canvas mailCanvas;
    public Canvas AnnaConvCanvas;
    public Canvas DylanConvCanvas;
    public Canvas Conv3415Canvas;
    public Canvas numeromasque01ConvCanvas;
    public Canvas numero02ConvCanvas;
    public Canvas JohConvCanvas;
    public Canvas papaConvCanvas;
    public Canvas soeuretteConvCanvas;
    /// <summary>
    /// Points first to the Mary conversation. unlockPattinsonConversation redirects it to
    /// MrPATINSONCONV, and THEEND redirects it to pattinsonEndCanvas.
    /// </summary>
    public Canvas maryConvCanvas;   //ET LA CONVERSATION FINALE
    public Canvas photoCanvas;
    public Canvas soeurSmsCanvasTRIPLENEW;
    public Canvas annaSmSCanvasNEW;
    /// <summary>
    /// THEEND replaces this with pattinsonEndCanvas, so WIN and LOSE then hide the end canvas.
    /// </summary>
    public Canvas MrPATINSONCONV;
    /// <summary>
    /// Replaced by fbUnlockedCanvas in UnlockPassword, then by FbUnlockedCanvas02 in the stage
    /// branch of GoHome and GoBackToMenu.
    /// </summary>
    public Canvas fbCanvas;
    public InputField mail;
    public InputField mdp;
    public Canvas fbUnlockedCanvas;
    public Canvas MailCanvasNewNew;

    //Advancement Canvas
    public Canvas canvasIaFirstTime;
    public Canvas canvasIAsecondTime;
    public Canvas canvasIAthirdTime;
    public Canvas canvasIAfourthTime;

    //Photos specifiques
    public Canvas hotelPhotocanvas;
    public Canvas concertPhotoCanvas;
    public Canvas mariagePhotoCanvas;
    public Canvas amiPhotocanvas;

    //Mail specifiques
    public Canvas mailCrypteCanvas;
    public Canvas mailArthur;
    public Canvas mailExamenDr;
    public Canvas mailConcert;
    public Canvas maillafnac;
    public Canvas RDVMail;
    public Canvas ticketPhoto;

    //photos privees
    public Canvas agentBluePhoto;
    public Canvas ministreYuriPhoto;

    //Contacts
    public Canvas albertContact;
    public Canvas annaContact;
    public Canvas bobbyContact;
    public Canvas dylanContact;
    public Canvas jeremyContact;
    public Canvas johnContact;
    public Canvas liliContact;
    public Canvas louiseContact;
    public Canvas mamanContact;
    public Canvas maxContact;
    public Canvas nicoContact;
    public Canvas papaContact;
    public Canvas soeuretteContact;
    public Canvas SylvieContact;
    public Canvas myContact;

    //Textes spéciaux
    public Text text3415toNumeromasque;
    public Text maryConvtoPattinson;
    public Text newsSmsPattinson;
    
    //Textes change upon advancement
    public Canvas soeuretteContactNEW;
    public Canvas mailCanvasNEW;
    public Canvas mailInconnu;
    public Canvas FbUnlockedCanvas02;
    public Canvas bluewaveachatMail;

    //Moving Contacts With ButtonList
    public GameObject ContactbuttonList;

    //Photos Privees
    public Canvas photoPrivees;

    //canvas Code BluewavePlus validation :
    public GameObject popupBlueWave;
    public InputField bluewavePlusInput;
    public bool blueWavePlusActivated;
    public GameObject popupBlueWavewasActivated;
    public GameObject bluewaveButtonPlus;
    /// <summary>
    /// Only its blueWaveActivated method is called, once, when ValidateCode accepts the code.
    /// </summary>
    public BlueWave bW;
    public Sprite blueWavesPlusSprite;
    public Image blueWaveOneImage;
    public Image blueWaveTwoImage;

    //Buttons To Activate When things are checked
    public Button mailButton;
    public Button photoButton;
    public Button fbButton;

    //Conversation Mary 
    public GameObject conversatiONmary;

    //Text qui s'allument en non-lu
    public Text text3415nonlu;
    public Text textAnnanonlu;
    public Text textsoeurettenonlu;
    public Text errorText;

    //texte des photos
    public Text indicemdpPhoto;

    //Private Bools
    public bool checkforfirstEnteredBlueWave = true;
    /// <summary>
    /// Set by the first correct Valider entry. It is consumed once by GoHome or GoBackToMenu, which
    /// clear it after swapping in the new mail, appointment and social canvases.
    /// </summary>
    bool areussiatrouverlemdpdumail = false;
    /// <summary>
    /// Makes the third assistant screen appear at most once at stage 3. OkButton also sets it.
    /// </summary>
    bool hasclickedIaThirdTime = false;
    /// <summary>
    /// hasseenlastnews is set once by GoToFB and never cleared. hasveryseenlastnews is the one-shot
    /// trigger, cleared when canvasIAfourthTime is shown, so the fourth assistant screen cannot
    /// reappear.
    /// </summary>
    bool hasseenlastnews = false;
    bool hasveryseenlastnews = false; 

    //Int cach
    int lastWidth;

    //mon code a rentré 
    public string blueWaveCodeSolution = "7415963";
    public string enteredBlueCode = "";
    //tous les boutons de la blueWave
    public Button[] bluecodetexts = new Button[9];

    //Md pdu Telel
    public GameObject mdpMail;
    public InputField mdpMailInput;

    //mdp Photo :
    public InputField mdpPhotoInput;

    //mon mdp
    public string pinToEnter = "1234";
    public string mailsolution = "joueur@mail.example";
    public string mdpsolution = "141692";
    public string mdpMailSolution = "49054";
    public string mdpPhotoSolution = "112233";
    public string bluewavePlusCode = "15A68K";

      //Bool Lu :
      public bool hasseenPhotoLab = false;
    public bool hasfoundBothPicturesatsametimeBlueway = false;
    public bool hasfoundPattinson = false;
    /// <summary>
    /// Despite the name, this becomes true once the ending has started, so Update calls THEEND only
    /// once.
    /// </summary>
    public bool hasnotlaunchetheend = false;

    public Text newsUpdate;
    public Text SMSUpdate;
    public Canvas pattinsonEndCanvas;

    public bool theendlaunched = false;
    bool hasstartedPattinsonDialogue = false;

    /// <summary>
    /// Scrolled by the PattinsonEndRealTimeTavu coroutine; THEEND makes it non-interactive.
    /// </summary>
    public Scrollbar pattinsonDialogue;

    public Canvas CANVASWIN;
    public Canvas CANVASLOSE;

    // Start is called before the first frame update
    void Start()
    {
        // Seeds lastWidth. The first Update therefore takes the height branch and snaps the width
        // to 9/16 of the current height.
        lastWidth = Screen.width;
        //Met le jeu en mode fenetre
        Screen.fullScreen = false;

        departCanvas.enabled = true;
        falseEntryText.enabled = false;
    
        // These unlock by stage: mail at stage 1 and stage 3, social at stage 3, photos at stage 4
        // (all in OkButton).
        mailButton.interactable = false;
        photoButton.interactable = false;
        fbButton.interactable = false;
}

    // Update is called once per frame
    void Update()
    {
        //Resolution Agrandit

        if (Camera.main.aspect != 0.0f)
        {
            // Width changed, so height is derived from it. The arithmetic is integer, already
            // floored before FloorToInt: width 450 gives 450*16/9 = 800.
            if (Screen.width != lastWidth)
            {
                var height = Mathf.FloorToInt(Screen.width * 16 / 9);
                Screen.SetResolution(Screen.width, height, false);
                lastWidth = Screen.width;
            }
            else
            {
                //update width if height changed, neutralize any automatic resizing of GameView  
                var width = Mathf.FloorToInt(Screen.height * 9 / 16);
                Screen.SetResolution(width, Screen.height, false);
                // Stores the width just requested so the next frame does not take it for a user
                // width change.
                lastWidth = Screen.width;
            }
        }
        // Both discovery flags must be true. The guard flag is set before THEEND so the ending
        // starts on one frame only.
        if (hasfoundBothPicturesatsametimeBlueway && hasfoundPattinson && !hasnotlaunchetheend)
        {
            hasnotlaunchetheend = true;
            THEEND();
        }
    }

    /// <summary>
    /// Redirects both the Pattinson canvas and the Mary entry to pattinsonEndCanvas. It then sets
    /// advancement to 5, which lets GoToMaryCanvas start the timed dialogue.
    /// </summary>
    public void THEEND()
    {
        SMSUpdate.enabled = true;
        pattinsonDialogue.interactable = false;
        theendlaunched = true;
        newsSmsPattinson.enabled = true;
        MrPATINSONCONV=pattinsonEndCanvas;
        maryConvCanvas=pattinsonEndCanvas;
        advancement = 5;
    }
    /// <summary>
    /// WIN and LOSE each hide whatever MrPATINSONCONV currently refers to and show their result
    /// canvas.
    /// </summary>
    public void WIN()
    {
        MrPATINSONCONV.enabled = false;
        CANVASWIN.enabled = true;
    }

    public void LOSE()
    {
        MrPATINSONCONV.enabled = false;
        CANVASLOSE.enabled = true;
    }


    /// <summary>
    /// Reveals the end dialogue by stepping the scrollbar at cumulative times 2, 5, 9, 13 and 18
    /// seconds after start. Each step briefly makes the scrollbar interactable, sets its value, and
    /// locks it again so the player cannot scroll ahead.
    /// </summary>
    IEnumerator PattinsonEndRealTimeTavu()
    {
        yield return new WaitForSeconds (2.0f);
        pattinsonDialogue.interactable = true;
        pattinsonDialogue.value = 0.622f;
        pattinsonDialogue.interactable = false;

        yield return new WaitForSeconds(3.0f);
        pattinsonDialogue.interactable = true;
        pattinsonDialogue.value = 0.715f;
        pattinsonDialogue.interactable = false;

        yield return new WaitForSeconds(4.0f);
        pattinsonDialogue.interactable = true;
        pattinsonDialogue.value = 0.785f;
        pattinsonDialogue.interactable = false;

        yield return new WaitForSeconds(4.0f);
        pattinsonDialogue.interactable = true;
        pattinsonDialogue.value = 0.89f;
        pattinsonDialogue.interactable = false;

        yield return new WaitForSeconds(5.0f);
        pattinsonDialogue.interactable = true;
        pattinsonDialogue.value = 1f;
        pattinsonDialogue.interactable = false;

    }

    /// <summary>
    /// Closes the assistant canvas passed in and shows the menu. It then applies the effects of the
    /// current stage; the branches are tested in order and only the first match runs.
    /// </summary>
    public void OkButton(Canvas linkedCanvas)
    {
        linkedCanvas.enabled = false;
        menuCanvas.enabled = true;

        // Clearing hasenteredBlueWave here also stops GoHome and GoBackToMenu from showing
        // canvasIAsecondTime again.
        if (hasenteredBlueWave)
        {
            conversatiONmary.SetActive(true);
            hasenteredBlueWave = false;
            advancement = 1;
            mailButton.interactable = true;
        }
        else if (advancement==3)
        {
            hasclickedIaThirdTime = true;
            fbButton.interactable = true;
            mailButton.interactable = true;
            conversatiONmary.SetActive(true);
            // Swaps in later versions of the sister conversation and the mail list. It also
            // relabels the 3415 entry, marks it unread and points it at the second masked-number
            // conversation.
            soeuretteConvCanvas = soeuretteContactNEW;
            mailCanvas = mailCanvasNEW;
            text3415toNumeromasque.text = "Numero Masqué";
            text3415nonlu.enabled = true;
            Conv3415Canvas = numero02ConvCanvas;
        }
        else if (advancement == 4)
        {
            // Unlocks photos, marks Anna and the sister as unread, and redirects both
            // conversations to their newer canvases.
            photoButton.interactable = true;
            textAnnanonlu.enabled = true;
            textsoeurettenonlu.enabled = true;
            AnnaConvCanvas = annaSmSCanvasNEW;
            soeuretteConvCanvas = soeurSmsCanvasTRIPLENEW;
        }
    }

    /// <summary>
    /// Relabels the Mary entry and redirects it, so GoToMaryCanvas then opens the Pattinson
    /// conversation.
    /// </summary>
    public void unlockPattinsonConversation()
    {
        maryConvtoPattinson.text = "???";
        maryConvCanvas = MrPATINSONCONV;
    }

    /// <summary>
    /// Maps the scrollbar value 0..1 to a local y from -560 to 560 at a fixed x of 90; a value of
    /// 0.5 gives y 0.
    /// </summary>
    public void SlideBarNumPad(Scrollbar scroll)
    {
        PIN.transform.localPosition = new Vector3(90f, (scroll.value * 1120) - 560f , 0f);
    }

    // test du PIN
    public void EnterPIN(InputField enteredPIN)
    {
        // Typed-entry check. On success the start canvas is swapped for the first assistant
        // screen.
        if(enteredPIN.text == pinToEnter)
        {
            departCanvas.enabled = false;
            canvasIaFirstTime.enabled = true;
        }
        else
        {
            falseEntryText.enabled = true;
            pinInput.text = null;
        }
    }

    // test du PIN2
    public void EnterNumberinPIN(int number)
    {
        // Codes of 10 or more act as backspace and remove the last character when there is one.
        // Digits 0 to 9 are appended.
        if(number >= 10)
        {
            if(pinInput.text.Length > 0)
            {
                pinInput.text = pinInput.text.Remove(pinInput.text.Length - 1, 1);
            }

        } else
        {
            pinInput.text = pinInput.text + number;

            // Checked once four or more characters are present. For example, three digits plus a
            // fourth form a four-character string that is compared whole; a wrong one clears the
            // field for a fresh attempt.
            if(pinInput.text.Length >= 4)
            {
                if(pinInput.text == pinToEnter)
                {
                    departCanvas.enabled = false;
                    canvasIaFirstTime.enabled = true;
                }
                else
                {
                    falseEntryText.enabled = true;
                    pinInput.text = null;
                }
            }
        }
    }

    //La première fois qu'il rentre le code de la blue Wave
    public void EnterNumberBlueWaveCode(Button button)
    {
        // Each press appends the pressed button's name.
        enteredBlueCode = enteredBlueCode + button.name;

        // Below seven characters, the pressed button is disabled so each can be used once per
        // attempt. The seventh press triggers the comparison instead.
        if (enteredBlueCode.Length < 7)
        {
            button.interactable = false;
        }
        else if (enteredBlueCode.Length == 7)
        {
            bool codeMatches = true;

            for (int i = 0; i < 7; i++)
            {
                // The first mismatched character ends the check. It re-enables every button,
                // clears the entry and shows the error text.
                if (enteredBlueCode[i] != blueWaveCodeSolution[i])
                {
                    codeMatches = false;
                    for (int a = 0; a < bluecodetexts.Length; a++)
                    {
                        bluecodetexts[a].interactable = true;
                    }
                    enteredBlueCode = "";
                    errorText.enabled = true;
                    break;
                }
            }
            if (codeMatches)
            {
                // A match swaps the locked wave screen for the unlocked one. Only the first
                // success sets hasenteredBlueWave, which GoHome and GoBackToMenu turn into the
                // second assistant screen. The buttons stay disabled until a wave screen is left.
                wAVECanvas02.enabled = true;
                wAVECanvas.enabled = false;
                if (checkforfirstEnteredBlueWave)
                {
                    hasenteredBlueWave = true;
                    checkforfirstEnteredBlueWave = false;
                }
                enteredBlueCode = "";
            }
        }
    }

    //Allers vers les canvas principaux :
    //Allers à BlueWave
    public void GoToWAVE()
    {
        
        menuCanvas.enabled = false;
        wAVECanvas.enabled = true;
    }

    //Aller vers Message
    public void GoToSMS()
    {
        menuCanvas.enabled = false;
        smsCanvas.enabled = true;
    }

    //Aller vers Photos
    public void GoToPhotos()
    {
        menuCanvas.enabled = false;
        photosCanvas.enabled = true;
    }

    //Aller vers contacts
    public void GoToContacts()
    {
        menuCanvas.enabled = false;
        contactCanvas.enabled = true;
    }

    /// <summary>
    /// Does nothing stage-related when called with the menu itself. Otherwise the first matching
    /// stage branch decides what replaces the canvas being left. Stage branches show an assistant
    /// canvas instead of the menu, and OkButton later restores the menu.
    /// </summary>
    public void GoHome(Canvas iClickedThere)
    {
        if(iClickedThere != menuCanvas)
        {
            if (hasenteredBlueWave)
            {
                canvasIAsecondTime.enabled = true;
                iClickedThere.enabled = false;
            }
            else if (advancement == 3 && !hasclickedIaThirdTime)
            {
                hasclickedIaThirdTime = true;
                canvasIAthirdTime.enabled = true;
                iClickedThere.enabled = false;
                textsoeurettenonlu.enabled = true;
            }else if(areussiatrouverlemdpdumail && hasseenPhotoLab)
            {
                // Besides showing the menu, this branch swaps the mail, RDV and social canvases and lights
                // the news marker.
                iClickedThere.enabled = false;
                menuCanvas.enabled = true;
                mailCanvas = MailCanvasNewNew;
                RDVMail=bluewaveachatMail;
                // Clearing the flag makes this swap happen once.
                areussiatrouverlemdpdumail = false;
                fbCanvas = FbUnlockedCanvas02;
                newsUpdate.enabled = true;
            }else if(hasseenlastnews && hasveryseenlastnews)
            {
                hasveryseenlastnews = false;
                canvasIAfourthTime.enabled = true;
                iClickedThere.enabled = false;
                advancement = 4;
            }
            else
            {
                iClickedThere.enabled = false;
                menuCanvas.enabled = true;
            }
        }
        // Runs whether or not a stage branch fired. Leaving either wave screen resets the code pad
        // so the next visit starts empty.
        if(iClickedThere == wAVECanvas || iClickedThere == wAVECanvas02)
        {
            for (int i = 0; i < bluecodetexts.Length; i++)
            {
                bluecodetexts[i].interactable = true;
            }
            enteredBlueCode = "";
            errorText.enabled = false;
        }

        
       
        
    }

    //Aller dans messages quand Fini
    public void GoBackToSMS( Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        smsCanvas.enabled = true;
    }

    /// <summary>
    /// Repeats the stage checks of GoHome.
    /// </summary>
    public void GoBackToMenu( Canvas thecanvasIGoFrom)
    {
        // Unlike GoHome there is no check against menuCanvas. The stage branches therefore run
        // even when the menu is the canvas passed in.
        if (hasenteredBlueWave)
        {
            canvasIAsecondTime.enabled = true;
            thecanvasIGoFrom.enabled = false;
        }
        else if (advancement == 3 && !hasclickedIaThirdTime)
        {
            hasclickedIaThirdTime = true;
            canvasIAthirdTime.enabled = true;
            thecanvasIGoFrom.enabled = false;
            textsoeurettenonlu.enabled = true;
        }
        else if (areussiatrouverlemdpdumail && hasseenPhotoLab)
        {
            thecanvasIGoFrom.enabled = false;
            menuCanvas.enabled = true;
            mailCanvas = MailCanvasNewNew;
            RDVMail=bluewaveachatMail;
            areussiatrouverlemdpdumail = false;
            fbCanvas = FbUnlockedCanvas02;
            newsUpdate.enabled = true;
        }
        else if(hasseenlastnews && hasveryseenlastnews)
        {
            hasveryseenlastnews = false;
            canvasIAfourthTime.enabled = true;
            thecanvasIGoFrom.enabled = false;
            advancement = 4;
        }
        else
        {
            thecanvasIGoFrom.enabled = false;
            menuCanvas.enabled = true;
        }

        // Same code-pad reset as in GoHome.
        if (thecanvasIGoFrom == wAVECanvas || thecanvasIGoFrom == wAVECanvas02)
        {
            for (int i = 0; i < bluecodetexts.Length; i++)
            {
                bluecodetexts[i].interactable = true;
            }
            enteredBlueCode = "";
            errorText.enabled = false;
        }
    }

    public void GoBackToContacts( Canvas thecanvasiGoFrom)
    {
        thecanvasiGoFrom.enabled=false;
        contactCanvas.enabled = true;
    }

    public void GoToMails(Canvas theCanvasIGoFrom)
    {
        // Before stage 1 the call does nothing and the current screen stays open.
        if(advancement >= 1) { 
            theCanvasIGoFrom.enabled = false;
            mailCanvas.enabled= true;
        }
        
    }

    public void GoToPhotos(Canvas thecanvasiGoFrom)
    {
        photoCanvas.enabled = true;
        thecanvasiGoFrom.enabled = false;
    }

    public void GoToFB(Canvas thecanvasiGoFrom)
    {
        fbCanvas.enabled = true;
        thecanvasiGoFrom.enabled = false;
        newsUpdate.enabled = false;
        // The first visit after the photo-lab password arms both news flags for GoHome and
        // GoBackToMenu. The news marker is hidden on every visit.
        if (!hasseenlastnews && hasseenPhotoLab)
        {
            hasseenlastnews = true;
            hasveryseenlastnews = true;
            
        }
    }

    public void GoToDylanConv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        DylanConvCanvas.enabled = true;
    }

    public void GoTo3415Conv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        // Opens whatever Conv3415Canvas currently points to, which OkButton may have redirected at
        // stage 3.
        Conv3415Canvas.enabled = true;
        text3415nonlu.enabled = false;
    }

    public void GoToAnnaConv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        AnnaConvCanvas.enabled = true;
        textAnnanonlu.enabled = false;
    }

    public void GoToNumero01Conv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        numeromasque01ConvCanvas.enabled = true;
    }

    public void GoToNumero02Conv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        numero02ConvCanvas.enabled = true;
    }

    public void GoToJohnConv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        JohConvCanvas.enabled = true;
    }

    public void GoToPaPaConv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        papaConvCanvas.enabled = true;
    }

    public void GoToSoeuretteConv(Canvas thecanvasIGoFrom)
    {
        thecanvasIGoFrom.enabled = false;
        soeuretteConvCanvas.enabled = true;
        // The marker is cleared only if it is currently active and enabled.
        if (textsoeurettenonlu.isActiveAndEnabled)
        {
            textsoeurettenonlu.enabled = false;
        }
    }

    public void GoToMaryCanvas(Canvas whereiGoFrom)
    {
        whereiGoFrom.enabled = false;
        // Opens the current target of maryConvCanvas, which may already be the Pattinson or end
        // canvas.
        maryConvCanvas.enabled = true;
        if (advancement == 4)
        {
            // At stage 4, opening this entry sets one of the two flags Update needs to start the
            // ending.
            hasfoundPattinson=true;
        }
        // The timed dialogue starts once; opening the entry again does not restart it.
        if (advancement == 5 && !hasstartedPattinsonDialogue)
        {
            hasstartedPattinsonDialogue = true;
            StartCoroutine(PattinsonEndRealTimeTavu());
        }


    }

    //Moving Contacts
    public void MoveContactsWithScrollBar(Scrollbar scrollThis)
    {
        // Maps the scrollbar value 0..1 to a local y of 0..326, with x fixed at 0.
        ContactbuttonList.transform.localPosition = new Vector3(0f, (scrollThis.value * 326f), 0f);
    }

    public void GoToAlbertContact(Canvas iGoFrom)
    {
        iGoFrom.enabled = false;
        albertContact.enabled = true;
    }

    public void GoToAnnaContact(Canvas iGoFrom)
    {
        iGoFrom.enabled = false;
        annaContact.enabled = true;
    }

    public void GoTobobbyContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        bobbyContact.enabled = true;
    }

    public void GoToDylanContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        dylanContact.enabled = true;
    }

    public void GoToJeremyContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        jeremyContact.enabled = true;
    }

    public void GoToJohnContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        johnContact.enabled = true;
    }

    public void GoToliliContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        liliContact.enabled = true;
    }

    public void GoToLouiseContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        louiseContact.enabled = true;
    }

    public void GoToMamanContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        mamanContact.enabled = true;
    }

    public void GoToMaxContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        maxContact.enabled = true;
    }

    public void GoToNicoContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        nicoContact.enabled = true;
    }

    public void GoToPapaContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        papaContact.enabled = true;
    }

    public void GoToSoeuretteContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        soeuretteContact.enabled = true;
    }

    public void GoToSylvieContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        SylvieContact.enabled = true;
    }

    public void GoToMyContact(Canvas iGOFrom)
    {
        iGOFrom.enabled = false;
        myContact.enabled = true;
    }

    // les 2 trucs pour la bluewavePlus
    public void ActivateBlueWave()
    {
        popupBlueWave.SetActive(true);
    }

    public void ExitthisPopup(GameObject thispopup)
    {
        thispopup.SetActive(false);
    }

    /// <summary>
    /// On an exact match it records the activation, swaps the popups, hides the plus button,
    /// notifies bW and gives both wave images the plus sprite. A wrong code only clears the field.
    /// </summary>
    public void ValidateCode()
    {
        if(bluewavePlusInput.text == bluewavePlusCode)
        {
            blueWavePlusActivated = true;
            popupBlueWavewasActivated.SetActive(true);
            popupBlueWave.SetActive(false);
            bluewaveButtonPlus.SetActive(false);
            bW.blueWaveActivated();
            blueWaveOneImage.sprite = blueWavesPlusSprite;
            blueWaveTwoImage.sprite = blueWavesPlusSprite;
        }
        else
        {
            bluewavePlusInput.text = string.Empty;
        }
    }

    //photos Privees
    public void GoToAgentBlueFoxPhoto(Canvas iGoFrom)
    {
       iGoFrom.enabled = false;
       agentBluePhoto.enabled = true;
    }

    public void GoToMinistreYuriPhoto(Canvas iGoFrom)
    {
        iGoFrom.enabled = false;
        ministreYuriPhoto.enabled = true;
    }

    public void GoBackToBlueWaves(Canvas igofrom)
    {
        igofrom.enabled = false;
        wAVECanvas02.enabled = true;
    }

    public void GoBackToPhotos(Canvas whereIGoFrom)
    {
        whereIGoFrom.enabled = false;
        photoCanvas.enabled = true;
    }

    public void GoToHotelPhoto(Canvas whereiGoFrom)
    {
        whereiGoFrom.enabled = false;
        hotelPhotocanvas.enabled = true;
    }

    public void GoToMariagePhoto(Canvas whereIGoFrom)
    {
        whereIGoFrom.enabled = false;
        mariagePhotoCanvas.enabled = true;
        
    }

    public void GoToconcertPhoto(Canvas whereIGoFrom)
    {
        whereIGoFrom.enabled = false;
        concertPhotoCanvas.enabled = true;
    }

    public void GoToAmiPhoto(Canvas c)
    {
        c.enabled = false;
        amiPhotocanvas.enabled = true;
    }


    public void LaunchPopupPhotoPrivees(Image Popup)
    {
        Popup.gameObject.SetActive(true);
    }

    public void RetourPopupu(Image popup)
    {
        popup.gameObject.SetActive(false);
    }

    public void Validate(Image popup)
    {
        // A correct password replaces the photo list with the private photos. A wrong one clears
        // the field and shows the hint text.
        if (mdpPhotoInput.text == mdpPhotoSolution)
        {
            popup.gameObject.SetActive(false);
            photoPrivees.enabled = true;
            photoCanvas.enabled = false;
        }
        else
        {
            mdpPhotoInput.text = string.Empty;
            indicemdpPhoto.enabled = true;
        }
    }

    //Donner le password et l'username
    public void UnlockPassword()
    {
        // Mail and password must both match. fbCanvas is then redirected so later GoToFB calls
        // open the unlocked screen. A wrong entry gives no feedback.
        if(mail.text == mailsolution && mdp.text == mdpsolution) 
        { 
            fbCanvas.enabled = false;
            fbUnlockedCanvas.enabled = true;
            fbCanvas = fbUnlockedCanvas;
        }
    }

    //Mails
    public void GoBackToMails( Canvas wheredoigofrom)
    {
        wheredoigofrom.enabled = false;
        mailCanvas.enabled = true;
    }

    public void GoToMailCrypt(Canvas c)
    {
        c.enabled=false;
        mailCrypteCanvas.enabled = true;
    }

    //ID du mail ET recherche
    public void GoToMailContactArthur(Canvas c)
    {
        c.enabled = false;
        mailArthur.enabled = true;
    }

    //ID du mail ET recherche
    public void GoToMailExamen(Canvas c)
    {
        c.enabled = false;
        mailExamenDr.enabled = true;
    }

    //ID du mail ET recherche
    public void GoToMailConcert(Canvas c)
    {
        c.enabled = false;
        mailConcert.enabled = true;
    }

    //ID du mail ET recherche
    public void GoToMailProduit(Canvas c)
    {
        c.enabled = false;
        maillafnac.enabled = true;
    }

    public void GoToMailRDV(Canvas c)
    {
        c.enabled = false;
        // Opens RDVMail, which GoHome or GoBackToMenu may have redirected to bluewaveachatMail.
        RDVMail.enabled = true;
    }

    public void GoToTicketPhoto(Canvas c)
    {
        c.enabled = false;
        ticketPhoto.enabled = true;
    }

    public void Retour()
    {
        mdpMail.SetActive(false);
    }

    public void Valider()
    {
        // Only the first correct entry has an effect. It sets hasseenPhotoLab and the mail flag,
        // closes the popup and replaces the mail list with mailInconnu. Later correct entries
        // change nothing, and wrong ones clear the field.
        if(mdpMailInput.text == mdpMailSolution)
        {
            if (hasseenPhotoLab)
            {

            }
            else
            {
                hasseenPhotoLab = true;
                areussiatrouverlemdpdumail = true;
                mdpMail.SetActive(false);
                mailCanvas.enabled = false;
                mailInconnu.enabled = true;
            }

        }
        else
        {
            mdpMailInput.text = string.Empty;
        }
    }

    public void openlemdp()
    {
        mdpMail.SetActive(true);    
    }

    public void End()
    {
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }

}
