// A plain stand-in of the game's ad service: it shows no ad and prints each request by name.
using System;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();

	public void HideBanner () { Console.WriteLine ("ad: HideBanner"); }
	public void Nativealargedestroy () { Console.WriteLine ("ad: Nativealargedestroy"); }
	public void nativeaddLarge () { Console.WriteLine ("ad: nativeaddLarge"); }
	public void LevelPauseddd () { Console.WriteLine ("ad: LevelPauseddd"); }
	public void ShowStartappRewardedVideo () { Console.WriteLine ("ad: ShowStartappRewardedVideo"); }
}
