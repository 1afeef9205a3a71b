/*
 * Scales a sprite uniformly so its width equals widthRatio of the visible camera width;
 * orthographic size 5 at 1920×1080 with ratio 0.1 gives about 1.78 world units.
 */
using UnityEngine;

public class ScaleSprite {

    public static void Scale(GameObject obj, float widthRatio)
    {
        SpriteRenderer renderer = obj.GetComponent<SpriteRenderer>();

        float cameraHeight = Camera.main.orthographicSize * 2;
        float cameraWidth = cameraHeight / Screen.height * Screen.width;
        float definedWidth = cameraWidth * widthRatio;

        obj.transform.localScale = new Vector3(definedWidth / renderer.sprite.bounds.size.x, definedWidth / renderer.sprite.bounds.size.x, 1f);
    }
}
