using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
	void Start()
    {
        Invoke("Load",5f);
    }

    void Load()
    {
        Application.LoadLevel("SlotGame");
    }

}
