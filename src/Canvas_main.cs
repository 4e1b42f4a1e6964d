/*
 * Runs the in-game screen: it switches the vehicle between ground driving and flight, pauses and
 * resumes play, and loads other scenes. Start always begins in ground mode. switch_mode enters the
 * air at once, but the return to the ground is spread over a two-second coroutine so the animator
 * can play first. The static Constants.IsAirMode flag is shared with other scripts, and btn_Resume
 * reads it to decide which air button and whether the steering control reappear. Pausing slows
 * time to 1% rather than stopping it, and every scene-loading method puts the time scale back to 1
 * first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Canvas_main : MonoBehaviour
{
    /// <summary>
    /// Chooses the branch in switch_mode; it turns true at once on take-off but false only after
    /// sbrun's two-second wait.
    /// </summary>
    public bool Air_mode;
    public RCCCarControllerV2 carController;
    public EngineScript flyController;
    public GameObject car_left,car_right,car_Brake,car_HandBrake,car_Race;
    public GameObject bus_left,bus_right,bus_up,bus_down;
    public Rigidbody flying_bus;
    public GameObject flyCamera, ground_cam;
    public AudioSource flyAudioSource;
    public GameObject pause_menu;
    public GameObject btn_air_on, btn_air_off;
    public Animator anim;
    public AudioSource mainAudioSource;

    public GameObject intro_txt;
    public GameObject steer;
    public GameObject btn_pause;
    // Use this for initialization
    void Start()
    {
        AdsManager.Instance.Nativealargedestroy();
        AdsManager.Instance.NativeaSmalldestroy();
        AdsManager.Instance.ShowSmartBannerAtTop();
        // Static fields survive scene loads, so the flag is reset here to match the ground-mode
        // setup below.
        Constants.IsAirMode = false;
        AudioListener.volume = 1;
        btn_pause.SetActive(true);
        btn_air_off.SetActive(true);
        if (!Constants.IsAirMode)
        {
            steer.SetActive(true);
        }
            
        carController.enabled = true;
        // The main audio source stays silent on the ground and plays at half volume in the air.
        mainAudioSource.volume = 0;
        flyController.enabled = false;
        bus_left.SetActive(false);
        bus_right.SetActive(false);
        bus_up.SetActive(false);
        bus_down.SetActive(false);
        // The intro text object is destroyed five seconds after the scene starts.
        Destroy(intro_txt, 5f);
    }

    // Update is called once per frame
    void Update()
    {

        // This pauses like btn_Pause, but it leaves the pause button and the air buttons visible.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.nativeaddsmall();
            AdsManager.Instance.ShowUnityAdd();
            AudioListener.volume = 0;
            // Time runs at 1% speed here, so physics and coroutines creep forward instead of
            // stopping.
            Time.timeScale = .01f;
            pause_menu.SetActive(true);
            steer.SetActive(false);
        }
    }

	/// <summary> 
    /// here is the code for Switch Button.
    /// </summary>
    public void switch_mode()
	{
        // Taking off switches off gravity on the bus body, swaps the car controller and camera for
        // the flight ones, and swaps the car buttons for the four flight buttons.
        if (Air_mode == false)
        {
            btn_air_on.SetActive(true);
            btn_air_off.SetActive(false);
            flyAudioSource.enabled = true;
			mainAudioSource.volume = .5f;
            carController.engineSoundOn.enabled = false;
            // The throttle is cleared before the car controller is turned off.
            carController.gasInput = 0;
            Constants.IsAirMode = true;
            anim.SetBool("isAir", true);
            flyCamera.SetActive(true);
			ground_cam.SetActive(false);
			flying_bus.useGravity = false;
			Air_mode = true;
			carController.enabled = false;
			flyController.enabled = true;
			car_left.SetActive(false);
			car_right.SetActive(false);
            car_Brake.SetActive(false);
            car_HandBrake.SetActive(false);
			steer.SetActive(false);
			car_Race.SetActive(false);
            bus_left.SetActive(true);
            bus_right.SetActive(true);
            bus_up.SetActive(true);
            bus_down.SetActive(true);
        }
        else
        {
            // Landing is delayed, so it runs as a coroutine.
            StartCoroutine(sbrun());
        }
    }
    /// <summary>
    /// The flags, animator and audio change at once, and everything else changes after the wait.
    /// WaitForSeconds uses scaled time, so a pause at 0.01 stretches the 2 seconds to about 200
    /// real seconds.
    /// </summary>
    IEnumerator sbrun()
    {
        btn_air_on.SetActive(false);
        btn_air_off.SetActive(true);
        anim.SetBool("isAir", false);
        flyAudioSource.enabled = false;
        mainAudioSource.volume = 0;
        Constants.IsAirMode = false;
        yield return new WaitForSeconds(2f);
        flyCamera.SetActive(false);
        ground_cam.SetActive(true);
        flying_bus.useGravity = true;
        Air_mode = false;
        carController.enabled = true;
        carController.gasInput = 0;
        flyController.enabled = false;
        car_Brake.SetActive(true);
        car_HandBrake.SetActive(true);
        car_Race.SetActive(true);
        car_left.SetActive(true);
        car_right.SetActive(true);
        steer.SetActive(true);
        bus_left.SetActive(false);
        bus_right.SetActive(false);
        bus_up.SetActive(false);
        bus_down.SetActive(false);
    }

    public void Restart_level()
	{
		// These statics persist through the reload, so they are reset by hand before it.
		checking.no_of_shoot=0;
		TrafficRaycaster.cam_ray = false;
		Time.timeScale = 1f;
		// This reloads the current scene by its build index.
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Home_level()
	{	
		Time.timeScale = 1f;
		// Build index 0 is loaded as the home scene.
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Load Next Level
	/// </summary>
	public void Next_level()
	{
		Time.timeScale = 1f;
        AudioListener.volume = 1;
        // The scene with the next build index is loaded; for example, from scene 3 it loads scene
        // 4.
        Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void btn_Pause()
	{
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.ShowUnityAdd();
        Time.timeScale = .01f;
        btn_pause.SetActive(false);
        steer.SetActive(false);
        // Both air buttons are hidden while paused, and btn_Resume restores the right one from the
        // static flag.
        btn_air_on.SetActive(false);
        btn_air_off.SetActive(false);
        AudioListener.volume = 0;
        pause_menu.SetActive(true);
	}
    public void btn_Resume()
	{
		AdsManager.Instance.ShowSmartBannerAtTop();
		AdsManager.Instance.Nativealargedestroy();
		AdsManager.Instance.NativeaSmalldestroy();
		btn_pause.SetActive(true);
        // Exactly one of the two air buttons is shown, according to the current mode.
        btn_air_on.SetActive(Constants.IsAirMode);
        btn_air_off.SetActive(!Constants.IsAirMode);
        AudioListener.volume = 1;
        Time.timeScale = 1;
        pause_menu.SetActive(false);
		if(!Constants.IsAirMode)
        {
            steer.SetActive(true);
        }
		
	}

    public void skip_btn()
    {
        // This loads build index 1 without touching the time scale or the audio volume.
        Application.LoadLevel(1);
    }
}
