/*
 * Implements an on-screen joystick. Pointer events move the knob image, which is the first child,
 * inside the background image. The offset is stored as an x/z input vector of length at most 1.
 * Horizantal and Vertical return that vector's parts, and fall back to the Horizontal and Vertical
 * input axes while a part is zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class VirtualJoyStick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private Image BgImg;
    private Image Joystickimg;
    private Vector3 inputVector;
    // Start is called before the first frame update
    void Start()
    {
        BgImg = GetComponent<Image>();
        Joystickimg = transform.GetChild(0).GetComponent<Image>();
    }
    public virtual void OnPointerDown(PointerEventData ped)
    {
        // A press sets the input at once instead of waiting for the first drag.
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        inputVector = Vector3.zero;
        Joystickimg.rectTransform.anchoredPosition = Vector3.zero;
    }//joysticin resminin bulunduğu pivot noktasını sıfırlıyor

    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pivotPos;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(BgImg.rectTransform, ped.position, ped.pressEventCamera, out pivotPos))
        {
            // Dividing by the size and doubling makes a local offset of half the width equal 1.
            // For example, with width 300 and local x 75, input x is 0.5 and the knob sits at 0.5
            // * 100 = 50.
            pivotPos.x = pivotPos.x / BgImg.rectTransform.sizeDelta.x;
            pivotPos.y = pivotPos.y / BgImg.rectTransform.sizeDelta.y;
            inputVector = new Vector3(pivotPos.x * 2, 0, pivotPos.y * 2);
            inputVector = (inputVector.magnitude > 1) ? inputVector.normalized : inputVector;
            Joystickimg.rectTransform.anchoredPosition = new Vector3(inputVector.x * (BgImg.rectTransform.sizeDelta.x / 3), inputVector.z * (BgImg.rectTransform.sizeDelta.y / 3));
        }
    }

    public float Horizantal()
    {
        if (inputVector.x != 0)
        {
            return inputVector.x;
        }
        else
        {
            return Input.GetAxis("Horizontal");
        }
    }
    public float Vertical()
    {
        if (inputVector.z != 0)
        {
            return inputVector.z;
        }
        else
        {
            return Input.GetAxis("Vertical");
        }
    }
}
