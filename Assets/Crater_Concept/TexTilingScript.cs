/*
 * Sets the renderer's texture tiling from the object's local x and y scale at start, so a scaled
 * object repeats its texture rather than stretching it.
 */
using UnityEngine;

public class TexTilingScript : MonoBehaviour
{

    public virtual void scaleMaterial()
    {
        // Vector2 is a struct, so the scale is copied, edited and assigned back; writing a field
        // of the property directly would not compile.
        Vector2 temp = GetComponent<Renderer>().material.mainTextureScale;
        temp.x = transform.localScale.x;
        GetComponent<Renderer>().material.mainTextureScale = temp;

        var v = GetComponent<Renderer>().material.mainTextureScale;
        v.y = transform.localScale.y;
        GetComponent<Renderer>().material.mainTextureScale = v;
    }

    public virtual void Start()
    {
        scaleMaterial();
    }
}
