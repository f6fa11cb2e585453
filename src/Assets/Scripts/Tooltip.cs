using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

public class Tooltip : MonoBehaviour
{
    // This is the master control script for instantiating the pop-up text when
    // hovering over either the Recruit or General Store buttons.
    // It keeps track of where the tooltip is and makes sure to correct x-shift
    // depending on whether the tooltip has gone off-screen.

    public GameObject toolTipText;
    public GameObject toolTipTextFrame;
    public GameObject shopPanel;
    public GameObject mainCamera;

    public bool isOutOfFrame;

    private void Start()
    {
        // Hidden until a shop button's PointerEnter shows it.
        toolTipText.SetActive(false);
    }

    private void Update()
    {
        Vector3 pointerPosition = Input.mousePosition; // Offset the tooltip from the pointer.

        Vector3 canvasPosition = pointerPosition;
        // Places the tooltip 90 pixels right and 100 pixels below the pointer.
        canvasPosition.x += 90f;
        canvasPosition.y += -100;
        canvasPosition.z = 0;
        toolTipText.transform.position = canvasPosition;

        pointerPosition.z = 0;
        pointerPosition.y += -105f;

        // Position in screen pixels, checked against the screen edges.
        Vector2 framePosition = toolTipTextFrame.transform.position; // Note for anyone who uses this in future:
        // transform.position returns a vector3, but you can cast
        // Vector3 to Vector2

        if(framePosition.y > Screen.height || framePosition.y < 0 || framePosition.x > Screen.width || framePosition.x < 0)
        {
            // If the frame is off-screen, the tooltip moves 50 left of the pointer instead of 80
            // right. Either branch replaces the position set above, 105 pixels below the pointer.
            pointerPosition.x += -50f;
            toolTipText.transform.position = pointerPosition;
        }
        else
        {
            pointerPosition.x += 80f;
            toolTipText.transform.position = pointerPosition;
        }
    }

    /// <summary>
    /// Entering this object hides and clears the tooltip.
    /// </summary>
    public void PointerEnter()
    {
        toolTipText.SetActive(false);
        toolTipText.GetComponent<Text>().text = string.Empty;
        toolTipText.GetComponent<Animation>().Stop("TooltipAnim");
    }
}
