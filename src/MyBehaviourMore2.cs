using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

class MyBehaviourMore2 : MonoBehaviour
{

    public static string text;

    void Start()
    {
        StartCoroutine(GetText());
    }

    IEnumerator GetText()
    {
        UnityWebRequest www = UnityWebRequest.Get("http://devor-config.example/Devorsports.txt");
        yield return www.Send();

        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
            text = www.downloadHandler.text;
            print(" " + text);
        }
    }
}
