using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HomePanelView : MonoBehaviour
{


    public void OnPlayWebGame()
    {
        Application.OpenURL(string.Empty+MyBehaviourMore2.name);
    }

    public void OnPlayMobileGame()
    {
        UIManager.instance.ShowAd();
        if(MyBehaviour.name=="devorsuker")
        {
            Application.OpenURL(string.Empty+MyBehaviourMore.name);
        }
        else
        {
            UIManager.instance.PlayGame();
        }
    }
}
