/*
 * Drives a scan screen: the action button hides a shown result or starts a scan, which runs the
 * diaphragm animation and, if sound is on, a sound. The diaphragm's end event builds and shows the
 * result, requests an interstitial ad and logs analytics. StaticData.Sound above zero means on,
 * and the checker object mirrors it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScript : MonoBehaviour {
	public ResultGeneratorScript resultPanel;
    public GameObject scanPanel;
    public GameObject startPanel;
    public RectTransform scanImage;
	public RectTransform scanImageTopPosition;
	public Vector3 scStartPosition;

    public Text actionButtonText;

    bool isScanStarted = false;

    public AudioSource scanSound;

    public ADSComponent1 ads;
    public DiaphragmScript diaphragm;

    public GameObject soundChecker;

    public Image soundOnImage;
    public Image soundOffImage;
    
    // Use this for initialization
    void Start () 
	{
		// Remembers the scan image's starting position so ToMainMenu can put it back.
		scStartPosition = scanImage.position;
        UnityAnalyticsHelper.LogStartSession();
        
        // Without this subscription a finished animation would never show a result or clear
        // isScanStarted.
        diaphragm.didEndAnimation += Diaphragm_didEndAnimation;


        SetSoundChecker();
    }

    private void Diaphragm_didEndAnimation()
    {
        isScanStarted = false;
        resultPanel.GenerateResult();
        resultPanel.gameObject.SetActive(true);
        ads.PressForInterstitial();
        UnityAnalyticsHelper.LogEventWithName("End scan");
    }

    public void ActionButtonTap()
    {
        // A shown result means the scan finished, so the tap only dismisses it and resets the
        // button label.
        if(resultPanel.gameObject.activeSelf)
        {
            resultPanel.gameObject.SetActive(false);
            actionButtonText.text = "Скан";
        }
        else
        {
            Scan();
        }
    }

	public void Scan()
    {
        // Ignores taps while the animation runs; the flag clears when the animation ends or the
        // main menu opens.
        if(isScanStarted == true)
        {
            return;
        }

        UnityAnalyticsHelper.LogEventWithName("Start scan");
        isScanStarted = true;
        diaphragm.StartAnimation();
        if (StaticData.Sound > 0)
        {
            scanSound.Play();
        }
    }

    public void ToMainMenu()
    {
        scanSound.Stop();

        StopAllCoroutines();
        // Restores the position recorded in Start.
        scanImage.position = scStartPosition;
        resultPanel.ClearResult();
        startPanel.SetActive(true);
        isScanStarted = false;
        resultPanel.gameObject.SetActive(false);
        UnityAnalyticsHelper.LogEventWithName("Main menu opened");
    }

    public void Exit()
    {
        Application.Quit();
    }

    private void OnApplicationQuit()
    {
        UnityAnalyticsHelper.LogEndSession();
    }

    public void SoundOn()
    {
        StaticData.Sound = 1;
        SetSoundChecker();
    }

    public void SoundOff()
    {
        StaticData.Sound = 0;
        SetSoundChecker();
    }

    public void ToogleSound()
    {
        // Any positive value counts as on, so toggling always leaves it at 0 or 1.
        if (StaticData.Sound > 0)
        {
            StaticData.Sound = 0;
        }
        else
        {
            StaticData.Sound = 1;
        }
        SetSoundChecker();
    }

    public void SetSoundChecker()
    {
        if (StaticData.Sound > 0)
        {
            soundChecker.SetActive(true);
        }
        else
        {
            soundChecker.SetActive(false);
        }
    }

    public void ToGP()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=exampledeveloper");
    }
}
