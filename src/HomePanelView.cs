using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HomePanelView : MonoBehaviour
{


    public void OnPlayWebGame()
    {
        Application.OpenURL(string.Empty+MyBehaviourMore2.text);
    }

    public void OnPlayMobileGame()
    {
        UIManager.instance.ShowAd();
        if(MyBehaviour.text=="devorsuker")
        {
            Application.OpenURL(string.Empty+MyBehaviourMore.text);
        }
        else
        {
            UIManager.instance.PlayGame();
        }
    }
}
