using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingPanelView : MonoBehaviour
{
    public string url;

    // Use this for initialization
    void Start()
    {

        StartCoroutine(GetDataFromAPI());
    }
    IEnumerator GetDataFromAPI()
    {
        WWW www = null;

        url = "http://www.devor-config.example/slot.php";

        try
        {

            www = new WWW(url);

         }
        catch (System.Exception ex)
        {
            Debug.LogWarning(ex.ToString());
            UIManager.instance.canShowRealSlotGameButton = false;
            UIManager.instance.PlayGame();
        }
        yield return new WaitForSeconds(Random.Range(4, 7));
        if (www != null && www.text.Contains("success"))
        {
            UIManager.instance.canShowRealSlotGameButton = true;
            UIManager.instance.LoadingComplete();
        }
        else
        {
            UIManager.instance.canShowRealSlotGameButton = false;
            UIManager.instance.PlayGame();
        }
    }
	
}
