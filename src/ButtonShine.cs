using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonShine : MonoBehaviour
{
    public Material shineMaterial;
    bool isReverseDirection;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(ButtonShineEffect());
    }
    IEnumerator ButtonShineEffect()
    {
        float a = 1;
        if (!isReverseDirection)
        {

            while (a > -1)
            {
                a -= Time.deltaTime / 0.3f;
                shineMaterial.SetTextureOffset("_MainTex", new Vector2(a, 0));
                yield return 0;
            }
        }
        else
        {
            a = -1;
            while (a < 1)
            {
                a += Time.deltaTime / 0.3f;
                shineMaterial.SetTextureOffset("_MainTex", new Vector2(a, 0));
                yield return 0;
            }

        }
        yield return new WaitForSeconds(2);
        StartCoroutine(ButtonShineEffect());
    }
}
