using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingBar : MonoBehaviour
{


    public List<Image> loadingImages;
    public Sprite emptySprite, fillSprite;
    int currentSprite, prevSprite;

    // Use this for initialization
    void OnEnable()
    {
        for (int i = 0; i < loadingImages.Count; i++)
        {
            loadingImages[i].sprite = emptySprite;
        }
        loadingImages[0].sprite = fillSprite;
        currentSprite = 0;
        StartCoroutine("StartLoading");
    }

    void OnDisable()
    {
        StopCoroutine("StartLoading");
    }

    IEnumerator StartLoading()
    {
        while (true)
        {
            loadingImages[currentSprite].sprite = fillSprite;
            prevSprite = currentSprite;
            currentSprite++;


            if (currentSprite == loadingImages.Count)
            {
                currentSprite = 0;

            }
            yield return new WaitForSeconds(.5f);
            loadingImages[prevSprite].sprite = emptySprite;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
