/*
 * Scrolls the material's main texture by adding scrollSpeed to an accumulated offset every frame,
 * so the speed is per frame rather than per second.
 */
using UnityEngine;

public class ScrollTexture : MonoBehaviour
{
    public Vector2 scrollSpeed = Vector2.zero;

    float offsetX = 0.0f;
    float offsetY = 0.0f;

    void Start()
    {
        renderer.material.renderQueue = 2000;
    }

    void Update()
    {
        offsetX += scrollSpeed.x;
        offsetY += scrollSpeed.y;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
    }
}
