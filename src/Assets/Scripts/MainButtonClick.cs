using UnityEngine;
using UnityEngine.UI;

public class MainButtonClick : MonoBehaviour
{
    // This is the master script for when the player clicks the 'make pizza' button.
    // As well as the central coin, it is where the player's Pizza damage is counted.

    public GameObject textBox;
    public GameObject makePizza;
    public GameObject pizzaDamageText;
    public GameObject mainCamera;

    public static double pizzaDamage;

    private void Start()
    {
        // Click damage resets to 1 at start; the Cooks Assistant quest doubles it.
        pizzaDamage = 1;
    }

    public void PointerDown()
    // For when you click the button. It detects *when* you start the clicking process.
    {
        makePizza.GetComponent<Animation>().Play("PizzaButtonBeforeAnim");
    }
    public void PointerUp()
    // For when you release button. Detects when you've completed the clicking process.
    {
        // Stopped first so the floating "+N" restarts on every click.
        pizzaDamageText.GetComponent<Animation>().Stop("PizzaDamageAnim");
        // Added straight to pizzaCount, so it shows in full on the next frame with no smoothing.
        GlobalPizzas.pizzaCount += pizzaDamage;
        // Adds #Pizza to variable based on Pizza Damage

        pizzaDamageText.GetComponent<Text>().text = "+" + pizzaDamage;
        // Sets #Pizza indicator number to be equal to Pizza Damage

        makePizza.GetComponent<Animation>().Play("PizzaButtonAnim");

        Vector3 pointerPosition = Input.mousePosition;
        // The mouse position is in screen pixels; z is zeroed to keep the text flat on the canvas
        // plane.
        pointerPosition.z = 0;

        pizzaDamageText.transform.position = pointerPosition;
        pizzaDamageText.GetComponent<Animation>().Play("PizzaDamageAnim");
    }

    

    private void Update() // Moves this object to where our mouse clicked, regardless of where we clicked,
                          // and it stays there until we click again.
    {
        // Left mouse button only.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 pointerPosition = Input.mousePosition;
            pointerPosition.z = 0;

            gameObject.transform.position = pointerPosition;  
        }
    }
}
