/*
 * Keeps a shadow sprite under this object. Each LateUpdate casts a ray down and puts the shadow at
 * the hit point plus offset, fading it with height, or hides it if nothing is hit within
 * maxDistance.
 */
using UnityEngine;

public class SpriteShadow : MonoBehaviour {

    public SpriteRenderer shadow;
    public float maxDistance = 10f;
    /// <summary>
    /// ~0 sets every bit, so the ray tests all layers by default.
    /// </summary>
    public LayerMask layerMask = ~0;

    public Vector3 offset;

    public Color colorNear;
    public Color colorFar;
    public bool alphaOnly;

    RaycastHit hitInfo = new RaycastHit();

    void LateUpdate()
    {
        UpdateShadow();
    }

    void UpdateShadow()
    {
        bool hitSomething = Physics.Raycast(transform.position, Vector3.down, out hitInfo, maxDistance, layerMask);
        if (hitSomething)
        {
            Vector3 shadowPosition = transform.position + Vector3.down * hitInfo.distance;
            shadowPosition += offset;

            shadow.transform.position = shadowPosition;

            // E.g. a hit 4 units down with maxDistance 10 gives 0.4, a blend 40% of the way from
            // colorNear to colorFar.
            float distanceNormalized = Mathf.Clamp01(hitInfo.distance / maxDistance);

            if (alphaOnly)
            {
                // alphaOnly keeps the sprite's own RGB and blends only its alpha.
                Color c = shadow.color;
                c.a = Mathf.Lerp(colorNear.a, colorFar.a, distanceNormalized);
                shadow.color = c;
            }
            else
            {
                Color c = Color.Lerp(colorNear, colorFar, distanceNormalized);
                shadow.color = c;
            }

            if (!shadow.gameObject.activeSelf)
            {
                shadow.gameObject.SetActive(true);
            }
        }
        else
        {
            shadow.gameObject.SetActive(false);
        }
    }
}
