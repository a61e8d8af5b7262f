/*
 * Cycles through view objects, keeping one active and naming it in a Text label. On enable, slot 1
 * takes the player vehicle matching the stored "selectedbus" preference. NextCamera activates the
 * following entry, wrapping to index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSwitch : MonoBehaviour
{
    public GameObject[] objects;
    private int currentActiveObject = 0;
    public Text text;

    public GameObject playercar1;
    public GameObject playercar2;
    public GameObject playercar3;
    public GameObject playercar4;
    public GameObject playercar5;

    void OnEnable()
    {
        string SelectedCar = PlayerPrefs.GetString("selectedbus");

        // Any other preference value leaves slot 1 as assigned in the Inspector.
        if (SelectedCar.Equals("bus1"))
        {
            objects[1] = playercar1;
        }
        if (SelectedCar.Equals("bus2"))
        {
            objects[1] = playercar2;
        }
        if (SelectedCar.Equals("bus3"))
        {
            objects[1] = playercar3;
        }
        if (SelectedCar.Equals("bus4"))
        {
            objects[1] = playercar4;
        }
        if (SelectedCar.Equals("bus5"))
        {
            objects[1] = playercar5;
        }

        text.text = objects[currentActiveObject].name;
    }

    public void NextCamera()
    {
        // With 3 objects at index 2, the next index wraps to 0.
        int nextActiveObject = currentActiveObject + 1 >= objects.Length ? 0 : currentActiveObject + 1;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextActiveObject);
        }

        currentActiveObject = nextActiveObject;
        text.text = objects[currentActiveObject].name;
    }
}
