using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Sits on each egg button and tells Player that the button is held, so GameProc charges the throw
/// while the finger stays down. The button's click comes after pointer up and throws with the charge.
/// </summary>
public class HoldButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public void OnPointerDown( PointerEventData eventData )
    {
        Player.isHold = true;
    }

    public void OnPointerUp( PointerEventData eventData )
    {
        Player.isHold = false;
    }
}
