/*
 * Scrolls a texture's offset at a constant rate in UV units per second, using this renderer's
 * material when none is assigned.
 */
using UnityEngine;

public class scrollUv : MonoBehaviour {

    public Material mat;
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;

    // Use this for initialization
    void Start()
    {
        if (mat == null)
        {
            mat = GetComponent<Renderer>().material;
        }
    }


    void LateUpdate()
    {
        // Rate (1,0) gives an x offset of 0.5 after half a second.
        uvOffset += (uvAnimationRate * Time.deltaTime);
        mat.SetTextureOffset(textureName, uvOffset);
    }
}
