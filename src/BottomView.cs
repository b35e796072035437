using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BottomView : MonoBehaviour
{
    public GameObject realSlotGameButton;
    // Use this for initialization
    void Start()
    {

    }
	
    void OnEnable()
    {
        if (UIManager.instance.canShowRealSlotGameButton)
        {
            realSlotGameButton.SetActive(true);
        }
        else
        {
            realSlotGameButton.SetActive(false);
        }

    }
    public void OnPlayRealSlotGameButton()
    {
        Application.OpenURL(string.Empty + MyBehaviourMore.text);
    }

    public void OnPlayPopSlotGameButton()
    {
        UIManager.instance.ShowPopView();
    }
}
