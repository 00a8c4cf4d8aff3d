/*
 * Drives a settings and help menu: button handlers play a shared click sound, toggle sound, music
 * and notification flags, open store pages, and show or hide the settings and help canvases. Sound
 * and music are stored in PlayerPrefs with 1 meaning on, and notifications in a shared static
 * flag. Update redraws each button's icon from those values every frame, so the handlers only
 * change state. Opening settings sets IsStop on the card game in scenes 1 to 4. Closing reverses
 * the animator and clears IsStop 0.3 seconds later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SettingScript : MonoBehaviour
{
    public Button VolumeBtn;  // Volume Button
    public Button MusicBtn;   // Music Button

    public Button NotificationButton;
    public Sprite On;         // On Btn
    public Sprite Off;        // Off Btn

    /// <summary>
    /// Needs an Animator with a bool parameter isclick, which the open and close handlers read and
    /// set.
    /// </summary>
    public GameObject SettingCan; // Setting Canvas
    public GameObject HelpCan;    // Help canvas Object
    // Start is called before the first frame update
    private void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
        // Icons are reread every frame rather than on click, so changes made elsewhere also show.
        // Each button needs an Image on its first child, and a missing key reads as 0, which shows
        // Off.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            VolumeBtn.transform.GetChild(0).GetComponent<Image>().sprite = On;
        }
        else
        {
            VolumeBtn.transform.GetChild(0).GetComponent<Image>().sprite = Off;
        }

        if (PlayerPrefs.GetInt("music") == 1)
        {
            MusicBtn.transform.GetChild(0).GetComponent<Image>().sprite = On;
        }
        else
        {

            MusicBtn.transform.GetChild(0).GetComponent<Image>().sprite = Off;
        }

        if (Glob.isnoti)
        {
            NotificationButton.transform.GetChild(0).GetComponent<Image>().sprite = On;
        }
        else
        {
            NotificationButton.transform.GetChild(0).GetComponent<Image>().sprite = Off;
        }
        
    }

    /// <summary>
    /// Click event for setting
    /// </summary>
    public void SettingButtonCLick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        SettingCan.SetActive(true);
        // A close still waiting to resume the game is dropped, so the game stays stopped.
        StopAllCoroutines();
        if (!SettingCan.GetComponent<Animator>().GetBool("isclick"))
        {
            SettingCan.GetComponent<Animator>().SetBool("isclick", true);
        }
        // Scenes at build index 1 to 4 must hold an object named SceneManagerCard1 with
        // MainGameCard1Script, whose IsStop the close path clears again.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().IsStop = true;
        }
    }

    /// <summary>
    /// Click event for HElp
    /// </summary>
    public void HelpClick()
    {
       
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        HelpCan.SetActive(true);
    }

    /// <summary>
    /// Rate Us BTn Click
    /// </summary>
    public void RateUsBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cardgame");
    }

    /// <summary>
    /// More BTnClick
    /// </summary>
    public void MoreGameButtonClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        Application.OpenURL("market://details?id=Sample+Studio");

    }

    /// <summary>
    /// Notification On off btn
    /// </summary>
    public void NotificationBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Only flips the flag, and Update swaps the icon on the next frame. The value is not saved
        // to PlayerPrefs here.
        Glob.isnoti = !Glob.isnoti;
       
    }

    /// <summary>
    /// Volume On OFf btn
    /// </summary>
    public void Volumebtncliick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Any stored value other than 1, including a missing key, becomes 1, and only 1 becomes 0.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            PlayerPrefs.SetInt("sound", 0);

        }
        else
        {
            PlayerPrefs.SetInt("sound", 1);
        }
    }

    /// <summary>
    /// Music On off Btn
    /// </summary>
    public void SoundBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Toggles the music key that MusicBtn shows, in the same way the volume handler toggles
        // sound.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            PlayerPrefs.SetInt("music", 0);
        }
        else
        {
            PlayerPrefs.SetInt("music", 1);
        }
    }

    /// <summary>
    /// Close setting Canvas Btn
    /// </summary>
    public void CloseSettingCanBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (SettingCan.GetComponent<Animator>().GetBool("isclick"))
        {
            SettingCan.GetComponent<Animator>().SetBool("isclick", false);
        }
        // Runs on this component, so StopAllCoroutines in SettingButtonCLick can cancel it during
        // the wait.
        StartCoroutine(WaitSettingClose());
    }

    IEnumerator WaitSettingClose()
    {
        // Lets the closing animation play before IsStop is cleared.
        yield return new WaitForSeconds(0.3f);
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().IsStop = false;
        }
    }

    /// <summary>
    /// Close Help CanvaS Btn CLick
    /// </summary>
    public void CloseHelpCan()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Hides help at once, with no animation and no change to IsStop, unlike the settings
        // canvas.
        HelpCan.SetActive(false);
    }

    /// <summary>
    /// Unlike the other handlers, plays no click sound.
    /// </summary>
    public void OpenApplication()
    {
        Application.OpenURL("market://details?id=com.example.cardgame");
    }
}
