/*
 * Makes the attached arrow blink by toggling its UI Image, or its SpriteRenderer when no Image is
 * present, every half second for as long as the object lives.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleArrow : MonoBehaviour
{
    Image arrowImage;
    SpriteRenderer arrowSprite;
    bool sprite;
    bool visible = true;

    void Start()
    {
        arrowImage = GetComponent<Image>();
        arrowSprite = GetComponent<SpriteRenderer>();

        // A missing Image selects the SpriteRenderer path for every later toggle.
        if(arrowImage == null)
        {
            sprite = true;
        }

        // The first toggle, half a second in, hides the arrow, because visible starts true.
        Invoke("ChangeVisibility", 0.5f);
    }

    void ChangeVisibility()
    {
        visible = !visible;

        if(sprite)
        {
            arrowSprite.enabled = visible;
        }
        else
        {
            arrowImage.enabled = visible;
        }

        Invoke("ChangeVisibility", 0.5f);
    }
}
