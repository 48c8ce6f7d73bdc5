using UnityEngine;
using UnityEngine.UI;


public class HOUR : MonoBehaviour
{
    //Minutes timer

    public float startingHour;

    public float timermin;
    /// <summary>
    /// Textes à mettre à jour
    /// </summary>
    public Text[] hourText = new Text[0];



    // Update is called once per frame
    void Update()
    {
        

        // Minutes since midnight at real-time speed, e.g. startingHour 8 after 90 s gives 481.5.
        timermin = (startingHour*60) +  Time.timeSinceLevelLoad / 60;
        // Truncating keeps whole minutes, so 481.5 shows as "8:01".
        int t = (int)timermin;
        for (int i = 0; i < hourText.Length; ++i)
        {
            // mise à jour du text
            hourText[i].text = string.Format("{0}:{1:00}", t / 60, t % 60);
        }
    }



}
