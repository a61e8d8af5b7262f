/*
 * Clicking the object this component sits on sets the world rotation of all five assigned cars
 * back to zero, leaving their positions untouched.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelReset : MonoBehaviour, IPointerClickHandler
{
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;

    public void OnPointerClick(PointerEventData data)
    {
        // eulerAngles is in world space, so any parent rotation is cancelled too.
        car1.transform.eulerAngles = new Vector3(0, 0, 0);
        car2.transform.eulerAngles = new Vector3(0, 0, 0);
        car3.transform.eulerAngles = new Vector3(0, 0, 0);
        car4.transform.eulerAngles = new Vector3(0, 0, 0);
        car5.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
