/*
 * Slides a toast panel up to show a message, holds it for about three seconds, then slides it back
 * down. Other scripts start it by setting the static Go flag and writing to ToasterText; Start
 * finds both objects and fills in the message strings.
 */
using UnityEngine.UI;
using UnityEngine;

public class ToastManagerV1 : MonoBehaviour
{
    public static string staticBuyComponentString;
    public static string staticBuyCase;
    public static string staticBuyMotherBoard;
    public static string staticInstallCPU;
    public static string staticNotMoneyString = null;
    public static bool Go;
    private GameObject Toast;
    public static GameObject ToasterText;
    /// <summary>
    /// Seconds the raised toast stays up before it slides down; reset to 3 once the toast is back
    /// at -350.
    /// </summary>
    private float Timer = 3;
    private float Speed = 100;

    // Use this for initialization
    void Start()
    {
        Toast = GameObject.Find("Toast");
        ToasterText = GameObject.Find("ToastText");
        staticNotMoneyString = "You do not have enough money to buy this component";
        staticBuyComponentString = "You have already purchased this type of component";
        staticBuyCase = "First, buy casing";
        staticBuyMotherBoard = "First, buy and install a motherboard";
        staticInstallCPU = "First, install a CPU";
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing G also raises the toast, showing whatever text ToasterText already holds.
        if (Input.GetKeyDown(KeyCode.G)) 
            { Go = true; }

        if (Go == true)
        {
            // Rises at Speed units per second until above -280, then clears Go so that the hold
            // timer below starts.
            if (Toast.transform.localPosition.y <= -280)
                { Toast.transform.Translate(Vector2.up * Speed * Time.deltaTime); }
            else
                { Go = false; }
        }

        if (Go == false)
            {
            if (Toast.transform.localPosition.y > -350)
                {
                    // Starting from a Timer of 3, roughly three seconds of frames pass before the
                    // slide down begins.
                    if (Timer >= 0) 
                        { Timer -= Time.deltaTime; }

                    else
                        { Toast.transform.Translate(Vector2.down * Speed * Time.deltaTime); }
                }
            }
        if (Toast.transform.localPosition.y <= -350 && Timer < 3) 
            { Timer = 3; }
        }

    public void PressClose() { Invoke("Close", ControllerV2.TimeReaction); }

    /// <summary>
    /// Clearing Go and zeroing Timer skips the hold, so the slide down starts within a frame or
    /// two, even if the toast was still rising.
    /// </summary>
    void Close()
    {
        Go = false;
        Timer = 0;
    }
}
