/*
 * Wraps a RevMob session in one persistent component. Awake starts the session with app ids keyed
 * by platform and keeps a static instance that other scripts reach through RevmobScript. The
 * public methods forward to that session to create and show fullscreen ads, banners and a rewarded
 * video. The rewarded video must be created before the show calls do anything. The IRevMobListener
 * callbacks only log each event.
 */
using UnityEngine;
using System.Collections.Generic;

public class revmobScript : MonoBehaviour, IRevMobListener
{

	/// <summary>
	/// Maps platform names to app ids, and the whole map is passed to RevMob.Start.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string> () {
		{ "Android", "YOUR_REVMOB_APP_ID" },
		{ "IOS", string.Empty },
	};

	private RevMob revmob;

	/** Rewarded Video Instance */
	private RevMobFullscreen rewardedVideo;

	/// <summary>
	/// Set by the first instance's Awake. stratInGame reads it to show a fullscreen ad.
	/// </summary>
	public static revmobScript RevmobScript;

	// Use this for initialization
	void Awake ()
	{
		// The session starts on every Awake, before the duplicate check, so a duplicate instance
		// also calls RevMob.Start.
		revmob = RevMob.Start (REVMOB_APP_IDS, "Revmob");
		// Keeps a single static instance across scene loads; a duplicate's holder is destroyed.
		if (RevmobScript != null) {
			Destroy (gameObject);
		} else {
			RevmobScript = this;
		}

		DontDestroyOnLoad (this);
	}

	public void cargarFullScreen ()
	{
		revmob.CreateFullscreen ();
	}

	public void cargarBanner ()
	{
		revmob.CreateBanner ();
	}

	// Show ad full
	public void MostrarFullscreen ()
	{
		revmob.ShowFullscreen ();
	}

	// Show ad banner
	public void MostrarBanner ()
	{
		revmob.ShowBanner ();
	}

	public void EsconderBanner ()
	{
		revmob.HideBanner ();
	}

	// Create rewarded video
	public void CrearRewardedVideo ()
	{
		// Keeps the returned handle, and both rewarded-video show methods do nothing until this
		// has run.
		rewardedVideo = revmob.CreateRewardedVideo ();
	}

	// Show video rewarded 
	public void MostrarRewardedVideo ()
	{
		// Null until CrearRewardedVideo has run, so an earlier call is silently skipped.
		if (rewardedVideo != null) {
			rewardedVideo.ShowRewardedVideo ();
		}
	}

	public void RewardedVideoCompletado ()
	{
		if (rewardedVideo != null) {
			rewardedVideo.ShowRewardedVideo ();
		}
	}

	// envent send 
	public void SessionIsStarted ()
	{
		// From here down, each listener callback writes a fixed message to the log and ignores any
		// argument.
		Debug.Log ("Session started.");
	}

	public void SessionNotStarted (string revMobAdType)
	{
		Debug.Log ("Session not started.");
	}

	public void AdDidReceive (string revMobAdType)
	{
		Debug.Log ("Ad did receive.");
	}

	public void AdDidFail (string revMobAdType)
	{
		Debug.Log ("Ad did fail.");
	}

	public void AdDisplayed (string revMobAdType)
	{
		Debug.Log ("Ad displayed.");
	}

	public void UserClickedInTheAd (string revMobAdType)
	{
		Debug.Log ("Ad clicked.");
	}

	public void UserClosedTheAd (string revMobAdType)
	{
		Debug.Log ("Ad closed.");
	}

	public void RewardedVideoLoaded ()
	{
		Debug.Log ("RewardedVideoLoaded.");
	}

	public void RewardedVideoNotCompletelyLoaded ()
	{
		Debug.Log ("RewardedVideoNotCompletelyLoaded.");
	}

	public void RewardedVideoStarted ()
	{
		Debug.Log ("RewardedVideoStarted.");
	}

	public void RewardedVideoFinished ()
	{
		Debug.Log ("RewardedVideoFinished.");
	}

	public void RewardedVideoCompleted ()
	{
		Debug.Log ("RewardedVideoCompleted.");
	}

	public void RewardedPreRollDisplayed ()
	{
		Debug.Log ("RewardedPreRollDisplayed.");
	}

	public void VideoLoaded ()
	{
		Debug.Log ("VideoLoaded.");
	}

	public void VideoNotCompletelyLoaded ()
	{
		Debug.Log ("VideoNotCompletelyLoaded.");
	}

	public void VideoStarted ()
	{
		Debug.Log ("VideoStarted.");
	}

	public void VideoFinished ()
	{
		Debug.Log ("VideoFinished.");
	}

	public void InstallDidReceive (string message)
	{
		Debug.Log ("Install received");
	}

	public void InstallDidFail (string message)
	{
		Debug.Log ("Install not received");
	}

	public void EulaIsShown ()
	{
		Debug.Log ("Eula is displayed");
	}

	public void EulaAccepted ()
	{
		Debug.Log ("Eula was accepted");
	}

	public void EulaRejected ()
	{
		Debug.Log ("Eula was rejected");
	}


}
