/*
 * On start it hides both driving buttons and the timer text. It disables Time1 so the countdown
 * stops, and mutes the music and engine sources.
 */
using UnityEngine;

public class ReklamaLoading : MonoBehaviour {

    public Time1 tscript;
    public GameObject text;
    public GameObject ZpateckaButton;
    public GameObject PlynButton;

    public AudioSource Hudba;
    public AudioSource ZvukMotoru;
 
    public void Start() {

        ZpateckaButton.SetActive(false);
        PlynButton.SetActive(false);
        tscript.enabled = false;
        text.SetActive(false);

        Hudba.GetComponent<AudioSource>().mute = true;
        ZvukMotoru.GetComponent<AudioSource>().mute = true;
    }
}
