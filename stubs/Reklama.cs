// Stand-in for the game's advertising script (its wrapper of an ad network), which the scripts message on ReklamaObject:
// it shows no advert and contacts nothing, it only keeps what it was asked.
using UnityEngine;

public class Reklama : MonoBehaviour {

	public bool banner;
	public int bannery;
	public bool bannerNaStartu;
	public int interstitialy;
	public int zniceni;

	public void RequestBanner () { banner = true; bannery++; }
	public void aktivaceBanneru () { banner = true; bannery++; }
	public void ukazatBaneruOnStart () { bannerNaStartu = true; }
	public void znicbanner () { banner = false; }
	public void UkazatReklamu () { interstitialy++; }
	public void znic () { zniceni++; }
}
