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
        if (casinoGame.rating == string.Empty)
        {
            casinoGame.rating = "4.9";
        }
        ratings.text = casinoGame.rating;
        slider.fillAmount = float.Parse(casinoGame.rating) / 5f;
        StartCoroutine(LoadImage());

    }
    IEnumerator LoadImage()
    {
        WWW www = new WWW(casinoGame.favicon);
        yield return www;
        
        iconImage.texture = www.texture;
    }



    public void OnPlayNow()
    {
        Application.OpenURL(casinoGame.link);
    }

}
