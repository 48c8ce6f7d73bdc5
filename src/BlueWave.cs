/*
 * Lets the player tune four wave displays (indices 0 to 3, for radioWaves, blueWaves, wifiWaves
 * and telWaves) by a height and width, set either with two scrollbars or two input fields that are
 * kept in step. Each wave's pair is stored as text, Update resizes every wave image from that text
 * each frame, and ScrollWave or InputvalueChanged store new text for currentWaveType and then call
 * CheckForHiddenMessage. A matching pair starts findTheSecret, which waits a second, re-checks
 * and, if still equal, starts showHiddenMessage to fade a picture over the wave. SwitchToWave
 * chooses the active wave, or toggles waves independently when gm.blueWavePlusActivated is set.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class BlueWave : MonoBehaviour {

	/// <summary>
	/// The two input fields and two scrollbars are shared by all four waves; which wave their
	/// values belong to is decided by currentWaveType.
	/// </summary>
	public InputField inputHeight;
	public InputField inputWidth;
	public Scrollbar scrollheight;
	public Scrollbar scrollwidth;


	/// <summary>
	/// Wave images, indexed 0 radio, 1 blue, 2 wifi, 3 tel by every switch in this class; Update
	/// sets their sizes each frame.
	/// </summary>
	public Image radioWaves;
    public Image blueWaves;
    public Image wifiWaves;
    public Image telWaves;

    public GameManager gm;

    /// <summary>
    /// Button sprites per wave: in extended mode SwitchToWave swaps between the Idle and Used sets
    /// so a button shows whether its wave is on.
    /// </summary>
    public Sprite rIdle;
    public Sprite bIdle;
    public Sprite wIdle;
    public Sprite tIdle;

    public Sprite rUsed;
    public Sprite bUsed;
    public Sprite wUsed;
    public Sprite tUsed;

    /// <summary>
    /// Pictures faded in over a wave: wave 0 reveals secret01, wave 1 secret02 or secret05, wave 2
    /// secret04 or secret06, wave 3 secret03. secret02 and secret03 are Buttons, shown by
    /// activating their GameObject; the rest are Images shown by enabling them.
    /// </summary>
    public Image secret01;
    public Button secret02;
	public Button secret03;
	public Image secret04;
	public Image secret05;
    public Image secret06;

    /// <summary>
    /// Index of the wave the fields and scrollbars currently edit, 0 to 3; it also indexes
    /// waveButtons and activatedstates, so a value outside that range fails there.
    /// </summary>
    public int currentWaveType;

    /// <summary>
    /// Last height and width text per wave. They stay strings because Update reparses them each
    /// frame, SwitchToWave copies them back into the fields, and the hidden-message checks compare
    /// them as text. float.Parse reads them with the current culture's separators.
    /// </summary>
    private string rHeight = "000,00";
	private string rWidth = "000,00";
	private string bHeight = "000,00";
	private string bWidth = "000,00";
	private string wHeight = "000,00";
	private string wWidth = "000,00";
	private string tHeight = "000,00";
	private string tWidth = "000,00";

	/// <summary>
	/// True while the matching picture is shown; set by findTheSecret, cleared when that wave's
	/// values change, or for all six on a non-extended SwitchToWave.
	/// </summary>
	private bool secret01Revealed = false;
	private bool secret02Revealed = false;
	private bool secret03Revealed = false;
	private bool secret04Revealed = false;
    private bool secret05Revealed = false;
    private bool secret06Revealed = false;


    /// <summary>
    /// Target height and width for each picture. They are compared through ToString, so the stored
    /// text must equal the float's formatted form exactly: 11.43 typed as 11.430 does not match,
    /// while a scrollbar value is formatted by the same ToString.
    /// </summary>
    public float HiddenMessageRadio01 = 11.43f;
	public float HiddenMessageRadio02 = 753.12f;

	public float HiddenMessageBlue01 = 971.22f;
	public float HiddenMessageBlue02 = 33.86f;
	
	public float HiddenMessageTel01 = 999f;
	public float HiddenmessageTel02 = 631.11f;

	public float HiddenMessageWi01 = 5.9f;
	public float HiddenmessageWi02 = 100.24f;

    /// <summary>
    /// Blue03/04 on wave 1 lead to secret05, and Wi03/04 on wave 2 lead to secret06.
    /// </summary>
    public float HiddenmessageBlue03 = 555f;
    public float HiddenmessageBlue04 = 555f;

    public float HiddenmessageWi03 = 123f;
    public float HiddenmessageWi04 = 123f;

    /// <summary>
    /// Wave buttons indexed by wave type; in normal mode the current one is made non-interactable.
    /// </summary>
    public Button[] waveButtons = new Button[4];

    private bool hasfoundSecret01 = false;
    private bool hasfoundSecret05 = false;

    /// <summary>
    /// Set when secret02 or secret03 is found and never cleared here, so gm.advancement can be
    /// raised once both have been found at any time, in either order.
    /// </summary>
    private bool hasfoundSecret02 = false;
    private bool hasfoundSecret03 = false;

    /// <summary>
    /// On/off state of each wave in extended mode, flipped by each SwitchToWave call for that wave.
    /// </summary>
    private bool[] activatedstates = new bool[4] {false, false, false, false };

	// Use this for initialization
	void Start () 
	{
        // Starts on wave 0 with only the radio image visible.
        currentWaveType = 0;

        radioWaves.enabled = true;
        blueWaves.enabled = false;
        wifiWaves.enabled = false;
        telWaves.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Width is the value times 2, so 250 gives 500 units; height maps 0..999 onto 0..360, so
        // 499.5 gives 180. The blue wave scales height to 500 instead of 360.
        radioWaves.rectTransform.sizeDelta = new Vector2(float.Parse(rWidth) * 2f, (float.Parse(rHeight) / 999f) * 360f);
		blueWaves.rectTransform.sizeDelta = new Vector2(float.Parse(bWidth) * 2f, (float.Parse(bHeight) / 999f) * 500f);
		wifiWaves.rectTransform.sizeDelta = new Vector2(float.Parse(wWidth) * 2f, (float.Parse(wHeight) / 999f) * 360f);
		telWaves.rectTransform.sizeDelta = new Vector2(float.Parse(tWidth) * 2f, (float.Parse(tHeight)/ 999f) * 360f);
	}


	public void ScrollWave(Scrollbar iScrollthis)
	{
		// Maps the 0..1 scrollbar onto 0..999.99 in hundredths: 0.25 gives 24999.75, rounded to
		// 25000, divided to 250.
		float calculVal = Mathf.Round(iScrollthis.value * 99999) / 100;

		// Scrollbars are told apart by GameObject name; if both had the same name, the height
		// branch would always be taken.
		if(iScrollthis.name == scrollheight.name)
		{
			
			// The string written to the field is the same one stored for the wave below, so field
			// and stored value agree.
			inputHeight.text = calculVal.ToString();

			switch(currentWaveType)
			{
			    case 0:
				    rHeight = inputHeight.text;
                    
                    // Any change to a wave's values hides a picture it revealed and brings the
                    // wave image back.
                    if (secret01Revealed)
                    {
                        secret01Revealed = false;
                        secret01.enabled = false;
                        radioWaves.enabled = true;
                    }
				
				break;

			    case 1:
				    bHeight = inputHeight.text;

			    if(secret02Revealed)
			    {
					secret02Revealed = false;
				    secret02.gameObject.SetActive(false);
					blueWaves.enabled = true;	
			    }
                else if (secret05Revealed)
                {
                    secret05Revealed = false;
                    secret05.enabled = false;
                    blueWaves.enabled = true;
                }

                break;
			
			    case 2:
				    wHeight = inputHeight.text;
                    
                    if(secret04Revealed)
                    {
						secret04Revealed = false;
						secret04.enabled = false;
						wifiWaves.enabled = true;
                    }

                    if (secret06Revealed)
                    {
                        secret06Revealed = false;
                        secret06.enabled = false;
                        wifiWaves.enabled = true;
                    }
                break;

			    case 3:
				    tHeight = inputHeight.text;

			    if(secret03Revealed)
			    {
					secret03Revealed = false;
					secret03.gameObject.SetActive(false);
					telWaves.enabled = true;
			    }
				
                break;

			    default:
				    Debug.Log("oho ya un problem");
				break;
			}
			
		}
		else if(iScrollthis.name == scrollwidth.name)
		{
			
			inputWidth.text = calculVal.ToString();

			switch(currentWaveType)
			{
			    case 0:
				    rWidth = inputWidth.text;
				    if(secret01Revealed)
				    {
					    secret01Revealed = false;
					    secret01.enabled = false;
					    radioWaves.enabled = true;
				    }
				    break;

			    case 1:
				    bWidth = inputWidth.text;

			        if (secret02Revealed)
			        {
					    secret02Revealed = false;
					    secret02.gameObject.SetActive(false);
					    blueWaves.enabled = true;
			        }
                    else if (secret05Revealed)
                    {
                        secret05Revealed = false;
                        secret05.enabled = false;
                        blueWaves.enabled = true;
                    }
                break;
			
			    case 2:
				    wWidth = inputWidth.text;
                    if(secret04Revealed)
                    {
						secret04Revealed = false;
						secret04.enabled = false;
						wifiWaves.enabled = true;
                    }
                    else if (secret06Revealed)
                    {
                        secret06Revealed = false;
                        secret06.enabled = false;
                        wifiWaves.enabled = true;
                    }
				break;

			    case 3:
				    tWidth = inputWidth.text;
                    if(secret03Revealed)
				    {
					    secret03Revealed = false;
					    secret03.gameObject.SetActive(false);
					    telWaves.enabled = true;
				    }
                break;

			    default:
				    Debug.Log("oho ya un problem");
				    break;
			}
			
		}
		
		// Called on every scroll event, so passing through a matching pair starts a check;
		// findTheSecret's delayed re-check drops it unless the value is still there a second
		// later.
		CheckForHiddenMessage(currentWaveType);
	}

	public void InputvalueChanged(InputField theInputIEntered)
	{
		// Field text is in the same 0..999.99 units as ScrollWave, so dividing by 1000 gives the
		// scrollbar position: 250 gives 0.25. Text float.Parse cannot read throws here.
		float finalValue = float.Parse(theInputIEntered.text);

		finalValue = finalValue/1000 ;

		// Any field other than inputHeight is treated as the width field.
		if(theInputIEntered.name == inputHeight.name)
		{
			scrollheight.value = finalValue;
			
			switch(currentWaveType)
			{
			    case 0:
				    rHeight = inputHeight.text;
				    if(secret01Revealed)
				    {
					    secret01Revealed = false;
					    secret01.enabled = false;
					    radioWaves.enabled = true;
				    }
				break;

			    case 1:
				    bHeight = inputHeight.text;
				    if(secret02Revealed)
				    {
					    secret02Revealed = false;
					    secret02.gameObject.SetActive(false);
					    blueWaves.enabled = true;
				    }
				break;
			
			    case 2:
				    wHeight = inputHeight.text;
				    if(secret04Revealed)
				    {
					    secret04Revealed = false;
					    secret04.enabled = false;
					    wifiWaves.enabled = true;
				    }
				break;

			    case 3:
				    tHeight = inputHeight.text;
				    if(secret03Revealed)
				    {
					    secret03Revealed = false;
					    secret03.gameObject.SetActive(false);
					    telWaves.enabled = true;
				    }
                break;

			    default:
				    Debug.Log("oho ya un problem");
                break;
			}
		}
		else
		{
			scrollwidth.value = finalValue;

			switch(currentWaveType)
			{
			    case 0:
				    rWidth = inputWidth.text;
				    if(secret01Revealed)
				    {
					    secret01Revealed = false;
					    secret01.enabled = false;
					    radioWaves.enabled = true;
				    }
				break;

			    case 1:
				    bWidth = inputWidth.text;
				    if(secret02Revealed)
				    {
					    secret02Revealed = false;
					    secret02.gameObject.SetActive(false);
					    blueWaves.enabled = true;
				    }
                break;
			
			    case 2:
				    wWidth = inputWidth.text;
				    if(secret04Revealed)
				    {
					    secret04Revealed = false;
					    secret04.enabled = false;
					    wifiWaves.enabled = true;
				    }
				break;

			    case 3:
				    tWidth = inputWidth.text;
				    if(secret03Revealed)
				    {
					    secret03Revealed = false;
					    secret03.gameObject.SetActive(false);
					    telWaves.enabled = true;
				    }
                break;

			    default:
				    Debug.Log("oho ya un problem");
                break;
			}
		}
		
		CheckForHiddenMessage(currentWaveType);
	}

	public void SwitchToWave(int WaveType)
	{
        // WaveType must be 0..3; it indexes activatedstates and waveButtons below.
        currentWaveType = WaveType;
   
        // Extended mode: each press toggles that wave on or off, so several waves can be visible
        // at once.
        if (gm.blueWavePlusActivated)
        {
            // A fresh SpriteState is filled and assigned to the button after the switch; the
            // disabled sprite is copied from the button so only pressed and highlighted change.
            SpriteState st = new SpriteState();

            // Turning off: hide the wave and give the button its idle sprite, with highlighted
            // idle and pressed used. The fields keep whatever text they held.
            if (activatedstates[WaveType])
            {
                activatedstates[WaveType] = false;

                switch (currentWaveType)
                {
                    case 0:
                        radioWaves.enabled = false;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = rUsed;
                        st.highlightedSprite = rIdle;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = rIdle;

                        break;

                    case 1:
                        blueWaves.enabled = false;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = bUsed;
                        st.highlightedSprite = bIdle;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = bIdle;

                        break;

                    case 2:
                        wifiWaves.enabled = false;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = wUsed;
                        st.highlightedSprite = wIdle;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = wIdle;
                        break;

                    case 3:
                        telWaves.enabled = false;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = tUsed;
                        st.highlightedSprite = tIdle;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = tIdle;

                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Turning on: load the wave's stored values into the fields and show the used
                // sprite, with highlighted and pressed reversed from the off state.
                activatedstates[WaveType] = true;

                switch (currentWaveType)
                {
                    case 0:
                        inputHeight.text = rHeight;
                        inputWidth.text = rWidth;

                        radioWaves.enabled = true;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = rIdle;
                        st.highlightedSprite = rUsed;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = rUsed;

                        break;

                    case 1:
                        inputHeight.text = bHeight;
                        inputWidth.text = bWidth;

                        blueWaves.enabled = true;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = bIdle;
                        st.highlightedSprite = bUsed;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = bUsed;

                        break;

                    case 2:
                        inputHeight.text = wHeight;
                        inputWidth.text = wWidth;

                        wifiWaves.enabled = true;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = wIdle;
                        st.highlightedSprite = wUsed;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = wUsed;
                        break;

                    case 3:
                        inputHeight.text = tHeight;
                        inputWidth.text = tWidth;

                        telWaves.enabled = true;
                        st.disabledSprite = waveButtons[currentWaveType].spriteState.disabledSprite;
                        st.pressedSprite = tIdle;
                        st.highlightedSprite = tUsed;

                        waveButtons[currentWaveType].GetComponent<Image>().sprite = tUsed;

                        break;

                    default:
                        break;
                }
            }
            waveButtons[currentWaveType].spriteState = st;
        }
        else
        {
            // Normal mode: only one wave shows at a time, so every picture is hidden and its flag
            // cleared before the chosen wave is shown.
            secret01Revealed = false;
            secret02Revealed = false;
            secret03Revealed = false;
            secret04Revealed = false;
            secret05Revealed = false;
            secret06Revealed = false;

            secret01.enabled = false;
            secret04.enabled = false;
            secret05.enabled = false;
            secret06.enabled = false;
            secret02.gameObject.SetActive(false);
            secret03.gameObject.SetActive(false);

            // All buttons are re-enabled and then the current one disabled, so the selected wave's
            // button cannot be pressed again.
            for (int i = 0; i < waveButtons.Length; i++)
            {
                waveButtons[i].interactable = true;
            }

            waveButtons[currentWaveType].interactable = false;


            switch (currentWaveType)
            {
                case 0:
                    inputHeight.text = rHeight;
                    inputWidth.text = rWidth;

                    radioWaves.enabled = true;
                    blueWaves.enabled = false;
                    wifiWaves.enabled = false;
                    telWaves.enabled = false;
                    break;

                case 1:
                    inputHeight.text = bHeight;
                    inputWidth.text = bWidth;

                    radioWaves.enabled = false;
                    blueWaves.enabled = true;
                    wifiWaves.enabled = false;
                    telWaves.enabled = false;
                    break;

                case 2:
                    inputHeight.text = wHeight;
                    inputWidth.text = wWidth;

                    radioWaves.enabled = false;
                    blueWaves.enabled = false;
                    wifiWaves.enabled = true;
                    telWaves.enabled = false;
                    break;

                case 3:
                    inputHeight.text = tHeight;
                    inputWidth.text = tWidth;

                    radioWaves.enabled = false;
                    blueWaves.enabled = false;
                    wifiWaves.enabled = false;
                    telWaves.enabled = true;
                    break;
            }

        }


        // Both modes end here: the scrollbars move to the field text divided by 1000, e.g. 753.12
        // to 0.75312. After the extended-mode off branch this is the previous text still in the
        // fields.
        float currentHeight = float.Parse(inputHeight.text);
		scrollheight.value = currentHeight/1000;

		float currentWidth = float.Parse (inputWidth.text);
		scrollwidth.value = currentWidth / 1000;
    }

	/// <summary>
	/// This clears all waves and makes every button clickable so the extended mode starts empty.
	/// </summary>
	public void blueWaveActivated()
	{
		// Only the fields and images are cleared; the stored per-wave values and activatedstates
		// keep their values.
		inputHeight.text = "000,00";
		inputWidth.text = "000,00";

		radioWaves.enabled = false;
		blueWaves.enabled = false;
		wifiWaves.enabled = false;
		telWaves.enabled = false;

        for (int i = 0; i < waveButtons.Length; i++)
        {
            waveButtons[i].interactable = true;
        }

    }

	public void CheckForHiddenMessage(int whichWave)
	{
		// Starts a delayed check for the given wave's pairs; waves 1 and 2 each have two pairs,
		// tried in order, so the first wins if both match.
		switch(whichWave)
		{
		    case 0:
			    if(rHeight == HiddenMessageRadio01.ToString() && rWidth == HiddenMessageRadio02.ToString())
			    {
				    StartCoroutine(findTheSecret(0));
			    }
			break;

		    case 1:	
			    if(bHeight == HiddenMessageBlue01.ToString() && bWidth == HiddenMessageBlue02.ToString())
			    {
				    StartCoroutine(findTheSecret(1));
			    }else if (bHeight == HiddenmessageBlue03.ToString() && bWidth == HiddenmessageBlue04.ToString())
                {
                    StartCoroutine(findTheSecret(4));
                }
			    break;
		
		    case 3:
			    if(tHeight == HiddenMessageTel01.ToString() && tWidth == HiddenmessageTel02.ToString())
			    {
				    StartCoroutine(findTheSecret(3));			           
			    }
			    break;

		    case 2:
			    if(wHeight == HiddenMessageWi01.ToString() && wWidth == HiddenmessageWi02.ToString())
			    {         
				    StartCoroutine(findTheSecret(2));	
			    }else if (wHeight == HiddenmessageWi03.ToString() && wWidth == HiddenmessageWi04.ToString())
                {
                    StartCoroutine(findTheSecret(5));
                }
                break;
		}
	}

	/// <summary>
	/// Each case waits one second and re-checks the stored text, so a picture appears only if the
	/// values are held that long. Secret number 2 reveals secret04 and number 3 reveals secret03.
	/// </summary>
	IEnumerator findTheSecret(int secretNumber)
	{
		switch(secretNumber)
		{
		    case 0:
			    // Runs after the one-second hold. Finding this picture while secret06 is also
			    // showing sets the both-pictures flag. Case 5 checks the same pair the other way
			    // round, so the order in which the two are found does not matter.
			    yield return new WaitForSeconds(1f);
			    if(rHeight == HiddenMessageRadio01.ToString() && rWidth == HiddenMessageRadio02.ToString())
			    {
				    secret01Revealed = true;
                    if (secret06Revealed)
                    {
                        gm.hasfoundBothPicturesatsametimeBlueway = true;
                    }
                    StartCoroutine(showHiddenMessage(secretNumber));
			    }

		    break;
		
		    case 1:
			    yield return new WaitForSeconds(1f);
			    if(bHeight == HiddenMessageBlue01.ToString() && bWidth == HiddenMessageBlue02.ToString())
			    {
				    secret02Revealed = true;
				    hasfoundSecret02 = true;
				    // advancement is only raised to 3 here, never lowered, and only once both the
				    // blue and tel pictures have been found; case 3 mirrors this check.
				    if(hasfoundSecret03 && gm.advancement < 3)
				    {
					    gm.advancement = 3;
				    }
				    StartCoroutine(showHiddenMessage(secretNumber));
			    }
		    break;
		
		    case 2:
			    yield return new WaitForSeconds(1f);
			    if(wHeight == HiddenMessageWi01.ToString() && wWidth == HiddenmessageWi02.ToString())
			    {
				    secret04Revealed = true;
				    StartCoroutine(showHiddenMessage(secretNumber));
			    }
		    break;
		
		
		    case 3:
			    yield return new WaitForSeconds(1f);
			    if(tHeight == HiddenMessageTel01.ToString() && tWidth == HiddenmessageTel02.ToString())
			    {
				    secret03Revealed = true;
				    hasfoundSecret03 = true;
				    if(hasfoundSecret02 && gm.advancement < 3)
				    {
					    gm.advancement = 3;
				    }
				    StartCoroutine(showHiddenMessage(secretNumber));
			    }
			    break;
		    case 4:
                yield return new WaitForSeconds(1f);
                if (bHeight == HiddenmessageBlue03.ToString() && bWidth == HiddenmessageBlue04.ToString())
                {
                    secret05Revealed = true;
                    // Finding the second blue picture calls gm's unlock method; nothing here stops
                    // it running again on a later find.
                    gm.unlockPattinsonConversation();
                    StartCoroutine(showHiddenMessage(secretNumber));
                }
                break;
            case 5:
                yield return new WaitForSeconds(1f);
                if (wHeight == HiddenmessageWi03.ToString() && wWidth == HiddenmessageWi04.ToString())
                {
                    // Mirrors case 0: if the radio picture is already showing, gm records that
                    // both pictures are visible together.
                    secret06Revealed = true;

                    StartCoroutine(showHiddenMessage(secretNumber));

                    if (secret01Revealed)
                    {
                        gm.hasfoundBothPicturesatsametimeBlueway = true;
                    }
                }
			    break;
		}
	}

	/// <summary>
	/// Fades a picture from alpha 0 to 1 by 0.025 every 0.05 seconds, about 40 steps or two
	/// seconds, then hides the wave image it covers. The local color copy carries the rising alpha,
	/// and the loop reads the image's color to know when it is opaque.
	/// </summary>
	IEnumerator showHiddenMessage(int secretNumber)
	{

		switch(secretNumber)
		{
		    case 0:
			    Color c = secret01.color;
			    c.a = 0f;
			    secret01.color = c;
			    secret01.enabled = true;
                
			    while(secret01.color.a < 1f)
			    {
				    yield return new WaitForSeconds(0.05f);
				    c.a += 0.025f;
				    secret01.color = c;
			    }
			    radioWaves.enabled = false;
			break;
		
		    case 1:
			    // secret02 is a Button, so its Image component is faded and its GameObject
			    // activated, rather than enabling an Image.
			    Color d = secret02.GetComponent<Image>().color;
			    d.a = 0f;
			    secret02.GetComponent<Image>().color = d;
			    secret02.gameObject.SetActive(true);
			    
			    while(secret02.GetComponent<Image>().color.a < 1f)
			    {
				    yield return new WaitForSeconds(0.05f);
				    d.a += 0.025f;
				    secret02.GetComponent<Image>().color = d;
			    }
			    blueWaves.enabled = false;
			break;
		
		    case 2:
			    Color e = secret04.color;
			    e.a = 0f;
			    secret04.color = e;
			    secret04.enabled = true;
			    while(secret04.color.a < 1f)
			    {
				    yield return new WaitForSeconds(0.05f);
				    e.a += 0.025f;
				    secret04.color = e;
			    }
			    wifiWaves.enabled = false;
			break;
		
		    case 3:
			    Color f = secret03.GetComponent<Image>().color;
			    f.a = 0f;
			    secret03.GetComponent<Image>().color = f;
			    secret03.gameObject.SetActive(true);
			    
			    while(secret03.GetComponent<Image>().color.a < 1f)
			    {
				    yield return new WaitForSeconds(0.05f);
				    f.a += 0.025f;
				    secret03.GetComponent<Image>().color = f;
			    }
			telWaves.enabled = false;
			break;

		    case 4:
                Color g = secret05.color;
                g.a = 0f;
                secret05.color = g;
                secret05.enabled = true;

                while (secret05.color.a < 1f)
                {
                    yield return new WaitForSeconds(0.05f);
                    g.a += 0.025f;
                    secret05.color = g;
                }
                // The second blue picture also covers blueWaves once fully shown.
                blueWaves.enabled = false;
                break;
            case 5:
                Color h = secret06.color;
                h.a = 0f;
                secret06.color = h;
                secret06.enabled = true;

                while (secret06.color.a < 1f)
                {
                    yield return new WaitForSeconds(0.05f);
                    h.a += 0.025f;
                    secret06.color = h;
                }
                wifiWaves.enabled = false;
                break;
        }
	}
}
