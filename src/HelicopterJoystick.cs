/*
 * Turns pointer presses and drags on a UI panel into a stick value clamped to the unit circle, and
 * moves a knob image to match. A press counts as a drag, release zeroes value and knob, and
 * JoystickPosition returns the latest value for polling.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HelicopterJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private RectTransform backgroundImage;
    public RectTransform joystickImage;
    private Vector2 inputVector;
    private HelicopterActivator helicopterActivator;

    private void Start()
    {
        backgroundImage = GetComponent<RectTransform>(); // Attach GameObject BG
        helicopterActivator = HelicopterActivator.HelicopterActivatorScript;
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos;
        // If the screen point can't be mapped onto the panel's plane, the previous value is kept.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(backgroundImage, ped.position, ped.pressEventCamera, out pos))
        {
            pos.x = pos.x / backgroundImage.sizeDelta.x;
            pos.y = pos.y / backgroundImage.sizeDelta.y;
            // Each axis is scaled by panel size, then mapped by *2-1; for example, a local x of 50
            // on a 100-wide panel gives 0.5, then 0.
            inputVector = new Vector2(pos.x * 2 - 1, pos.y * 2 - 1);
            // Keeps diagonal drags at length 1 or less; for example, (1,1) becomes about
            // (0.707,0.707).
            inputVector = inputVector.magnitude > 1 ? inputVector.normalized : inputVector;

            // Move Joystick IMG
            joystickImage.anchoredPosition = new Vector2(inputVector.x * (backgroundImage.sizeDelta.x / 3), inputVector.y * (backgroundImage.sizeDelta.y / 3));
        }
    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        inputVector = Vector3.zero;
        joystickImage.anchoredPosition = Vector3.zero;
    }

    public Vector2 JoystickPosition()
    {
        return inputVector;
    }
}
