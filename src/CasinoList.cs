using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CasinoList : MonoBehaviour
{
    public CasinoGames casinoGame;
    public Text casinoName, offer, bottomText, ratings;
    public RawImage iconImage;
    public Image slider;
    // Use this for initialization
    void Start()
    {
        SetData();
    }

    void SetData()
    {
        bottomText.text = casinoGame.label;
        casinoName.text = casinoGame.offer;
        if (string.IsNullOrEmpty(casinoGame.rating))
        {
            casinoGame.rating = "4.9";
        }
        ratings.text = casinoGame.rating;
        slider.fillAmount = float.Parse(casinoGame.rating, System.Globalization.CultureInfo.InvariantCulture) / 5f;
        StartCoroutine(LoadImage());

    }
    IEnumerator LoadImage()
    {
        WWW www = new WWW(casinoGame.favicon);
        yield return www;
        
        if (string.IsNullOrEmpty(www.error))
            iconImage.texture = www.texture;
        www.Dispose();
    }



    public void OnPlayNow()
    {
        Application.OpenURL(casinoGame.link);
    }

}
