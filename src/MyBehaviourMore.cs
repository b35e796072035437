using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

class MyBehaviourMore : MonoBehaviour
{
    public static string name;

    void Start()
    {
        StartCoroutine(GetText());
    }

    IEnumerator GetText()
    {
        UnityWebRequest www = UnityWebRequest.Get("http://devor-config.example/Devorregu.txt");
        yield return www.Send();

        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
             name = www.downloadHandler.text;
            print(" " + name);
        }
    }
}
