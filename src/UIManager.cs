using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;

    public HomePanelView panelHome;
    public LoadingPanelView panelLoading;
    public GameObject panelScreenLoading;
    public bool canShowRealSlotGameButton;
    public CanvasGroup panelFadeIn;
    public BottomView panelBottom;
    GameObject webViewGameObject;

    private void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {

    }

    public void PlayGame()
    {
        StartCoroutine(ShowGameView());
    }

    public void LoadingComplete()
    {
        StartCoroutine(ShowHomeView());
    }

    public void ShowWebView()
    {
      
    }

    public void ShowPopView()
    {
        print("List");
    }
    IEnumerator ShowGameView()
    {
        panelFadeIn.gameObject.SetActive(true);
        float a = 0;
        while (a < 1)
        {
            a += Time.deltaTime/0.5f;
            panelFadeIn.alpha = a;
            yield return 0;
        }
        panelHome.gameObject.SetActive(false);
        panelBottom.gameObject.SetActive(true);
        panelLoading.gameObject.SetActive(false);

        while (a > 0)
        {
            a -= Time.deltaTime / 0.5f;
            panelFadeIn.alpha = a;
            yield return 0;
        }
        panelFadeIn.gameObject.SetActive(false);
    }

    IEnumerator ShowHomeView()
    {
        panelFadeIn.gameObject.SetActive(true);
        float a = 0;
        while(a < 1)
        {
            a += Time.deltaTime / 0.5f;
            panelFadeIn.alpha = a;
            yield return 0;
        }
        panelLoading.gameObject.SetActive(false);
        panelHome.gameObject.SetActive(true);
        while (a > 0)
        {
            a -= Time.deltaTime / 0.5f;
            panelFadeIn.alpha = a;
            yield return 0;
        }
        panelFadeIn.gameObject.SetActive(false);
    }

    public void ShowAd()
    {

    }
}
