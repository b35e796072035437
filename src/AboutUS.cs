using UnityEngine;
using UnityEngine.UI;

public class AboutUS : MonoBehaviour {

    public GameObject ButtonFacebook;
    public GameObject ButtonTwitter;
    public GameObject ButtonPlayOn;

	// Use this for initialization
	 void Awake () {

        if (MyBehaviour.text=="devorsuker")
        {
            ButtonPlayOn.SetActive(false);
            ButtonFacebook.SetActive(true);
            ButtonTwitter.SetActive(true);
        }
        else
        {
            ButtonFacebook.SetActive(false);
            ButtonTwitter.SetActive(false);
            ButtonPlayOn.SetActive(true);
        }
    }
	
    private void Update()
    {
        if (MyBehaviour.text == "devorsuker")
        {
            ButtonPlayOn.SetActive(false);
            ButtonFacebook.SetActive(true);
            ButtonTwitter.SetActive(true);
        }
        else
        {
            ButtonFacebook.SetActive(false);
            ButtonTwitter.SetActive(false);
            ButtonPlayOn.SetActive(true);
        }

    }
	
}
