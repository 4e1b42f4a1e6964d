// One test a job of shared/jobs.md, through the example's scenes and commands, then the rules that the jobs rest on.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share the static state of Host, Time, PlayerPrefs and the scripts. For that reason
/// parallel runs are turned off, and the constructor resets that state before each test.
/// </summary>
public class JobTests
{
	// Each test starts as a new run of the game would.
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AudioListener.pause = false;
		checking.chck = false;
		bullet.chckr = false;
		targetBullet.Checked = false;
	}

	static void Play(string commands)
	{
		foreach (string line in commands.Split('\n'))
			Program.Command(line.Trim());
	}

	static GameObject Find(string name) => Program.Find(name);
	static T Get<T>(string name) => Find(name).GetComponent<T>();
	static bool Active(string name) => Find(name).activeSelf;
	/// <summary>
	/// The hit count that checking writes: empty before any hit, then "1" and up.
	/// </summary>
	static string Count => Get<Text>("txt").text;

	// What the scripts print while the commands run.
	static string Printed(string commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = System.Console.Out;
		// Output is redirected only while the commands run. Command catches its exceptions, so the
		// console is restored.
		System.Console.SetOut(output);
		Play(commands);
		System.Console.SetOut(console);
		return output.ToString();
	}

	// A level with the bus far from the traffic, so that nothing is shot unless a test does it.
	static void QuietLevel() => Play("load 2\nput bus 0 0 -1000\nwait 0.02");

	[Fact]
	public void LevelSelect()
	{
		// The test starts muted, so the 1 asserted below must come from the menu's own start.
		AudioListener.volume = 0;
		Play("load 1\nwait 0.02");
		Assert.False(Get<Button>("level2_button").interactable);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("sounds_enabled"), PlayerPrefs.GetInt("HeliSound") });
		Assert.Equal(1, AudioListener.volume);
		// With Level 4 stored, the buttons up to level4_button are interactable and level5_button
		// is not.
		Play("pref Level 4\nwait 0.02");
		Assert.True(Get<Button>("level4_button").interactable);
		Assert.False(Get<Button>("level5_button").interactable);
		// SetLevel raises the stored Level from 4 to 5 and loads scene 5.
		Play("click player2.SetLevel");
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void MenuScroll()
	{
		// The press moves the scroll from 0.5 to 0.3 over the 5 frames of 0.1 s.
		Play("load 0\nwait 0.02\npress scroll_down\nwait 0.1");
		Assert.Equal(0.3f, Get<ScrollRect>("scroll").horizontalNormalizedPosition, 3);
		Assert.True(Get<AudioSource>("scroll_down").isPlaying);
		// Releasing stops scroll_down, and scroll_up then moves the scroll the same 0.2 back to
		// 0.5.
		Play("release\nwait 0.1\npress scroll_up\nwait 0.1");
		Assert.Equal(0.5f, Get<ScrollRect>("scroll").horizontalNormalizedPosition, 3);
		Assert.True(Get<AudioSource>("scroll_up").isPlaying);
	}

	[Fact]
	public void SoundSetting()
	{
		// "off" is stored as text, and the menu's VolumeSetter mutes and pauses the listener.
		Play("pref Level 1\npref Sound off\nload 0\nwait 0.02");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(AudioListener.pause);
		Play("pref Sound on\nload 0\nwait 0.02");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void RoadAndAirMode()
	{
		QuietLevel();
		Assert.False(Get<Collider>("setCol_collider").enabled);
		// At x 100 the bus is inside the air zone. One frame sends the trigger that switches to
		// air mode.
		Play("put bus 100 0 0\nwait 0.02");
		Assert.True(Constants.IsAirMode);
		Assert.True(Get<Animator>("bus").GetBool("isAir"));
		Assert.Equal(new[] { true, false, false, false, true, true, false }, new[] { Active("btn_air_on"), Active("btn_air_off"), Active("car_left"),
			Active("steer"), Active("bus_up"), Active("flyCamera"), Active("ground_cam") });
		Assert.False(Get<Rigidbody>("bus").useGravity);
		Assert.True(Get<EngineScript>("bus").enabled);
		RCCCarControllerV2 rcc = Get<RCCCarControllerV2>("bus");
		Assert.False(rcc.enabled || rcc.engineSoundOn.enabled);
		Assert.Equal(0, rcc.gasInput);
		Assert.True(Active("flying_controls_tutorial"));
		Assert.False(Active("air"));
		// setCol enables its collider one frame after air mode starts.
		Play("wait 0.02");
		Assert.True(Get<Collider>("setCol_collider").enabled);

		Play("click Canvas_main.switch_mode");
		Assert.False(Constants.IsAirMode || Get<Animator>("bus").GetBool("isAir") || Active("btn_air_on"));
		Assert.True(Active("flyCamera"));
		// 2.1 s is 105 frames, long enough for the delayed return to the ground camera and road
		// controls.
		Play("wait 2.1");
		Assert.Equal(new[] { false, true, true, false }, new[] { Active("flyCamera"), Active("ground_cam"), Active("steer"), Active("bus_up") });
		Assert.True(Get<Rigidbody>("bus").useGravity && rcc.enabled);
		Assert.False(Get<EngineScript>("bus").enabled);
	}

	[Fact]
	public void PauseAndResume()
	{
		QuietLevel();
		// The key counts only in the next frame, because Frame clears the keys at its end.
		Play("key Escape\nwait 0.02");
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Active("pause_menu"));
		Assert.False(Active("steer"));
		Play("click Canvas_main.btn_Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { false, true, false, true, true }, new[] { Active("pause_menu"), Active("pause"), Active("btn_air_on"), Active("btn_air_off"), Active("steer") });
		Play("click Canvas_main.btn_Pause");
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal(new[] { true, false, false }, new[] { Active("pause_menu"), Active("pause"), Active("btn_air_off") });
	}

	[Fact]
	public void LevelNavigation()
	{
		Play("load 5");
		// Statics are set by hand so that Restart_level must be what clears them and restores
		// time.
		checking.no_of_shoot = 2;
		TrafficRaycaster.cam_ray = true;
		Time.timeScale = 0.01f;
		Play("click Canvas_main.Restart_level");
		Assert.Equal(0, checking.no_of_shoot);
		Assert.False(TrafficRaycaster.cam_ray);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5, Application.loadedLevel);
		Play("click Canvas_main.Next_level");
		Assert.Equal(6, Application.loadedLevel);
		Time.timeScale = 0.01f;
		Play("click Canvas_main.Home_level");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		// The skip button leads from a level to scene 1.
		Play("load 5\nclick Canvas_main.skip_btn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AutoAimMissile()
	{
		// 0.6 s is 30 frames. TrafficCar2, at z 20, is the car ahead of the bus that gets picked
		// and struck.
		Play("load 2\nwait 0.6");
		GameObject car = Find("TrafficCar2");
		Assert.True(car.transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
		Assert.True(Find("bus").transform.position.z >= 3);
		Assert.True(Active("Missile"));
		Assert.False(Get<EngineScript>("bus").enabled);
		// Away from the traffic, so that no later pick takes the place of this one.
		Play("put bus 0 0 -1000\nwait 3");
		Assert.False(car.activeSelf);
		Assert.Equal("1", Count);
		Assert.False(Active("Missile"));
		Assert.Equal(Vector3.zero, Find("Missile").transform.localPosition);
		Assert.True(Get<EngineScript>("bus").enabled);
		// A pick while the missile is hidden is shot; two cars shot within 3 seconds are each hidden, the first first.
		Play("load 2\nput bus 0 0 -1000\nput TrafficCar9 0 0 -990\nclick AutoPilot.do_it\nwait 0.56");
		Assert.True(Find("TrafficCar9").transform.GetChild(1).gameObject.activeSelf);
		// TrafficCar9 moves out of the way and TrafficCar10 goes 5 ahead. After 3 s, only the
		// first car shot is hidden; 0.5 s later the second one is too.
		Play("put TrafficCar9 500 0 500\nput TrafficCar10 0 0 -985\nwait 3");
		Assert.False(Active("TrafficCar9"));
		Assert.True(Active("TrafficCar10"));
		Play("wait 0.5");
		Assert.False(Active("TrafficCar10"));
	}

	[Fact]
	public void MissileHitsTraffic()
	{
		QuietLevel();
		// Each missile is put on a car's centre, so the first frame finds both overlaps.
		Play("put TrafficCar9 50 0 0\nput Missile 50 0 0\nput target_car 60 0 0\nput Missile2 60 0 0\nwait 0.02");
		foreach (string name in new[] { "TrafficCar9", "target_car" })
		{
			GameObject car = Find(name);
			Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
			Assert.False(car.GetComponent<move>().enabled);
			Assert.True(car.transform.GetChild(1).gameObject.activeSelf);
		}
		Assert.False(Active("Missile") || Active("Missile2"));
		// 3.02 s is 151 frames, past the 3 s after which struck cars are hidden.
		Play("wait 3.02");
		Assert.False(Active("TrafficCar9") || Active("target_car"));
		Assert.Equal("1", Count);
	}

	[Fact]
	public void TargetStruck()
	{
		QuietLevel();
		// Missile goes onto Target at (30, 60) and Missile2 onto Target2 at (-30, 60).
		Play("put Missile 30 0 60\nput Missile2 -30 0 60\nwait 0.02");
		foreach (string name in new[] { "Target", "Target2" })
		{
			Assert.True(Get<AudioSource>(name).enabled);
			Assert.True(Find(name).transform.GetChild(1).gameObject.activeSelf);
		}
		Assert.False(Active("Missile") || Active("Missile2"));
		Play("wait 3.02");
		Assert.False(Active("Target") || Active("Target2"));
		Assert.True(Active("hit_txt"));
		Assert.Equal("1", Count);
	}

	[Fact]
	public void HitCountAndWin()
	{
		// In 3.6 s (180 frames) the auto-aim scores one hit. After 1.5 s more the count reaches 3
		// and the level is won.
		Play("load 2\nwait 3.6");
		Assert.Equal("1", Count);
		Assert.False(Active("win_panel"));
		Play("wait 1.5");
		Assert.Equal("3", Count);
		Assert.True(Active("win_panel"));
		Assert.False(Get<WeaponLauncher>("weapon").Seeker || Get<WeaponLauncher>("weapon").ShowCrosshair);
		Assert.False(Active("pause") || Active("btn_fire") || Active("btn_fireno") || Active("steer"));
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void TimeLimit()
	{
		QuietLevel();
		// QuietLevel's frame plus 1 s takes the clock from 90 to 89 shown seconds. 89 s more
		// reaches 0 and fails.
		Play("wait 1");
		Assert.Equal("89sec", Get<Text>("time").text);
		Play("wait 89");
		Assert.True(Active("panelfail"));
		Assert.False(Active("time") || Active("pause") || Active("btn_fire") || Active("btn_fireno") || Active("steer"));
		Assert.False(Get<RCCCarControllerV2>("bus").enabled);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("bus").constraints);
		// The fail and its ads come once.
		Assert.DoesNotContain("ShowInterstitial", Printed("wait 1"));
	}

	[Fact]
	public void FallInWater()
	{
		QuietLevel();
		// x -100 puts the bus inside the water.
		Play("put bus -100 0 0\nwait 0.02");
		Assert.True(water.fail);
		Assert.False(Active("pause") || Active("btn_fire") || Active("btn_fireno") || Active("steer"));
		Assert.False(Get<RCCCarCamera>("ground_cam").enabled || Get<smoothchase>("flyCamera").enabled);
		Assert.False(Active("panelfail"));
		// The fail panel appears 0.1 s (5 frames) after the fall.
		Play("wait 0.1");
		Assert.True(Active("panelfail"));
	}

	[Fact]
	public void FinalCrash()
	{
		QuietLevel();
		// Sets air mode first, because the crash does nothing in road mode. At (100, 0, 100) the
		// bus touches the final and nothing else.
		Play("click bus.enable_introCam\nclick Canvas_main.switch_mode\nput bus 100 0 100\nwait 0.02");
		Assert.True(Active("inro_cam"));
		Assert.Equal(Vector3.zero, Get<Rigidbody>("bus").velocity);
		Assert.True(Active("blast") && Active("canv"));
		Assert.False(Active("pause") || Active("steer") || Get<AudioSource>("flySound").enabled);
		Assert.Equal(1, Time.timeScale);
		// Time stops 0.4 s after the crash and the sound is muted.
		Play("wait 0.4");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void ReachDestination()
	{
		QuietLevel();
		Play("put bus 300 0 -10\nwait 0.02");
		Assert.False(Get<EngineScript>("bus").enabled);
		Assert.True(Get<Rigidbody>("bus").isKinematic);
		// One frame of 0.02 s at 6 units a second moves the bus 0.12 along +z, to -9.88.
		Assert.Equal(-10 + 6 * 0.02f, Find("bus").transform.position.z, 3);
		// After 4.5 s the view switches to the destination camera and the army appears.
		Play("wait 4.5");
		Assert.Equal(new[] { false, false, true, true }, new[] { Active("ground_cam"), Active("flyCamera"), Active("camera_destination"), Active("army2") });
		Assert.Equal(1, Get<AudioSource>("destination").volume);
		// 4 s later the sound has faded to 0 and the bus has stopped, as the unchanged position
		// after 1 more second shows.
		Play("wait 4");
		Assert.Equal(0, Get<AudioSource>("destination").volume);
		Vector3 stopped = Find("bus").transform.position;
		Play("wait 1");
		Assert.Equal(stopped, Find("bus").transform.position);
	}

	[Fact]
	public void TrafficAndScenery()
	{
		QuietLevel();
		// At z 397 the car is 3 from the turner's centre, within the 4 of both radii, so it
		// touches at once.
		Play("put TrafficCar11 0 0 397\nwait 0.02");
		// The same frame also sets the bus's UI input and hides "can".
		Assert.Equal(1, Get<RCCUIController>("bus").input);
		Assert.False(Active("can"));
		Assert.Equal(-1, Find("TrafficCar11").transform.forward.z, 3);
		float z = Find("TrafficCar11").transform.position.z;
		Play("wait 1");
		// Turned to face -z, the car moves 5 back in 1 s.
		Assert.Equal(z - 5, Find("TrafficCar11").transform.position.z, 2);
		// Inside girl_zone, the girl turns to face -x, towards girl_target at x -210.
		Play("put SportyGirl -200 0 0\nwait 0.02");
		Transform girl = Find("SportyGirl").transform;
		Assert.Equal(-1, girl.forward.x, 3);
		Assert.Equal(0.02f, girl.position.z, 3);
	}

	[Fact]
	public void BlastLight()
	{
		QuietLevel();
		// Shown directly, without a crash.
		Find("blast").SetActive(true);
		Play("wait 0.5");
		// The light falls from 1 to 0.5 in 0.5 s and reaches 0 by 1.5 s. By 2.1 s the blast object
		// is destroyed and no longer found.
		Assert.Equal(0.5f, Get<Light>("blast").intensity, 2);
		Play("wait 1");
		Assert.Equal(0, Get<Light>("blast").intensity);
		Play("wait 0.6");
		Assert.Null(Find("blast"));
	}

	[Fact]
	public void FireButtonAndFlags()
	{
		QuietLevel();
		Play("click raycasting.btn_fire\nclick shoot.btn_fire\nwait 0.02");
		Assert.Equal(1019.1f, Get<raycasting>("raycasting").dist, 2);
		Assert.False(Get<raycasting>("raycasting").btn_pressed);
		Assert.True(shoot.btn_pressed);
		// The flag is set only for one captured frame, then cleared so that no later test sees it.
		checker.chckr = true;
		string printed = Printed("wait 0.02");
		checker.chckr = false;
		Assert.Contains("calling checking", printed);
	}

	// The rules that the jobs rest on.

	[Fact]
	public void HitCountRules()
	{
		// A second hit within three seconds of the first counts nothing, whichever of collide and bullet comes first.
		QuietLevel();
		// Target is hit first by Missile2 at (30, 60), which shows hit_txt. The car hit 1 s later
		// is hidden but adds nothing.
		Play("put Missile2 30 0 60\nwait 1\nput TrafficCar9 50 0 0\nput Missile 50 0 0\nwait 3.1");
		Assert.False(Active("TrafficCar9"));
		Assert.True(Active("hit_txt"));
		Assert.Equal("1", Count);
		QuietLevel();
		// Here the car hit comes first. The later Target hit hides Target but neither shows
		// hit_txt nor counts.
		Play("put TrafficCar9 50 0 0\nput Missile 50 0 0\nwait 1\nput Missile2 30 0 60\nwait 3.1");
		Assert.False(Active("Target"));
		Assert.False(Active("hit_txt"));
		Assert.Equal("1", Count);
		// targetBullet counts the car named target_car alone.
		QuietLevel();
		// Missile2 on any car other than target_car hides it, but the count stays empty.
		Play("put TrafficCar9 50 0 0\nput Missile2 50 0 0\nwait 3.1");
		Assert.False(Active("TrafficCar9"));
		Assert.Equal("", Count);
	}

	[Fact]
	public void LevelSelectStopsAt15()
	{
		// At Level 15, SetLevel leaves the stored level at 15 and returns to scene 1.
		Play("pref Level 15\nload 0\nclick player2.SetLevel");
		Assert.Equal(15, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void VolumeSetterLeavesOtherValues()
	{
		AudioListener.volume = 0.5f;
		AudioListener.pause = true;
		// "maybe" is neither on nor off, so the listener keeps the values set just before.
		Play("pref Level 1\npref Sound maybe\nload 0\nwait 0.02");
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void TimerDoesNotFailAfterWinOrWater()
	{
		QuietLevel();
		// With the win flag set, 90 s pass without the timer failing the level.
		checking.win = true;
		Play("wait 90");
		Assert.False(timer.time_up || Active("panelfail") || Active("time"));
		Assert.True(Get<RCCCarControllerV2>("bus").enabled);
		QuietLevel();
		// After the fall in the water, the bus is moved away and 90 s pass. The timer still
		// neither fails the level nor stops the bus's controller.
		Play("put bus -100 0 0\nwait 0.02\nput bus 0 0 -1000\nwait 90");
		Assert.False(timer.time_up || Active("time"));
		Assert.True(Get<RCCCarControllerV2>("bus").enabled);
	}

	[Fact]
	public void RoadAndAirModeBranches()
	{
		// In road mode the final crash does nothing.
		QuietLevel();
		// In road mode, touching the final neither blasts nor stops time.
		Play("put bus 100 0 100\nwait 0.5");
		Assert.False(Active("blast") || Active("canv"));
		Assert.Equal(1, Time.timeScale);
		// In air mode, resuming leaves the steering hidden.
		QuietLevel();
		// Pausing and resuming in air mode keeps the air buttons and hides the steering.
		Play("click Canvas_main.switch_mode\nclick Canvas_main.btn_Pause\nclick Canvas_main.btn_Resume");
		Assert.False(Active("steer") || Active("btn_air_off"));
		Assert.True(Active("pause") && Active("btn_air_on"));
	}

	[Fact]
	public void AutoPilotWaitsDelayTime()
	{
		// For 0.4 s (20 frames) the bus stays at z 0. By 0.6 s it has moved forward, and it then
		// holds still for the next 0.3 s.
		Play("load 2\nwait 0.4");
		Assert.Equal(0, Find("bus").transform.position.z);
		Play("wait 0.2");
		float z = Find("bus").transform.position.z;
		Assert.True(z > 0);
		Play("wait 0.3");
		Assert.Equal(z, Find("bus").transform.position.z);
	}
}
