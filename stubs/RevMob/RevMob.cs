// Sustituto simple del SDK de anuncios RevMob: no muestra ningun anuncio, dice lo que se carga y
// se muestra, y avisa al objeto oyente (revmobScript) con SendMessage.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IRevMobListener
{
	void SessionIsStarted ();
	void AdDisplayed (string revMobAdType);
	void RewardedVideoCompleted ();
}

public class RevMob
{
	string oyente;
	bool pantallaCargada, bannerCargado;

	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName)
	{
		RevMob sesion = new RevMob { oyente = gameObjectName };
		Console.WriteLine ("RevMob: session started");
		sesion.Avisar ("SessionIsStarted");
		return sesion;
	}

	internal void Avisar (string metodo, string tipo = null) => GameObject.Find (oyente)?.SendMessage (metodo, tipo);

	public void CreateFullscreen ()
	{
		pantallaCargada = true;
		Console.WriteLine ("RevMob: fullscreen ad loaded");
	}

	public void ShowFullscreen ()
	{
		if (!pantallaCargada) return;
		Console.WriteLine ("RevMob: fullscreen ad shown");
		Avisar ("AdDisplayed", "Fullscreen");
	}

	public void CreateBanner ()
	{
		bannerCargado = true;
		Console.WriteLine ("RevMob: banner loaded");
	}

	public void ShowBanner ()
	{
		if (bannerCargado) Console.WriteLine ("RevMob: banner shown");
	}

	public void HideBanner ()
	{
		if (bannerCargado) Console.WriteLine ("RevMob: banner hidden");
	}

	public RevMobFullscreen CreateRewardedVideo ()
	{
		Console.WriteLine ("RevMob: rewarded video loaded");
		return new RevMobFullscreen { sesion = this };
	}
}

public class RevMobFullscreen
{
	internal RevMob sesion;

	/// <summary>
	/// No video plays here: AdDisplayed and RewardedVideoCompleted go out at once, unlike the
	/// RevMob SDK, which reports completion only after the video is watched.
	/// </summary>
	public void ShowRewardedVideo ()
	{
		Console.WriteLine ("RevMob: rewarded video shown");
		sesion.Avisar ("AdDisplayed", "RewardedVideo");
		sesion.Avisar ("RewardedVideoCompleted");
	}
}
