/*
 * Reveals a fixed message one character at a time in the Text component on this object after a
 * start delay. It can also play a letter sound at a random pitch for each character.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 
public class AutoTypeText : MonoBehaviour {
 
    public AudioSource lettersound;
    string MyString = "Hello Soldier Go And Kill All Zombies";
    public float startDelay = 1f;
 
    public bool playSound = true;
    public float minPitch = 1f;
    public float maxPitch = 1f;
    void Start () {
        StartCoroutine("AutoText");
	}
	void Update () {
 
	}
 
    IEnumerator AutoText() {
        yield return new WaitForSeconds(startDelay);
        foreach (char letter in MyString.ToCharArray())
        {
            // Each letter is appended to whatever the component already shows, so existing text is
            // kept.
            GetComponent<Text>().text += letter;
            if (playSound)
            {
                // With both pitch bounds left at 1, the pitch stays at 1.
                lettersound.pitch = Random.Range(minPitch, maxPitch);
                lettersound.Play();
            }
            yield return new WaitForSeconds(0.1f);
        }
    }
}
