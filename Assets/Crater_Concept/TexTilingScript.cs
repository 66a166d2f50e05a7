using UnityEngine;

[System.Serializable]
public class TexTilingScript : MonoBehaviour
{

    public virtual void scaleMaterial()
    {
        var x = transform.localScale.x;
        Vector2 temp = GetComponent<Renderer>().material.mainTextureScale;
        temp.x = x;
        GetComponent<Renderer>().material.mainTextureScale = temp;

        var y = transform.localScale.y;
        var v = GetComponent<Renderer>().material.mainTextureScale;
        v.y = y;
        GetComponent<Renderer>().material.mainTextureScale = v;
    }

    public virtual void Start()
    {
        scaleMaterial();
    }
}
