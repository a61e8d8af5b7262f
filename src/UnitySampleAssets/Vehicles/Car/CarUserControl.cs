using UnityEngine.UI;
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        public Texture leftarrow;
        public Text sppedtext;
        public GameObject car1ontruck;

        private CarController m_Car; // the car controller we want to use
        public float h;

        private void Awake()
        {
            // get the car controller
            m_Car = GetComponent<CarController>();
        }

        private void FixedUpdate()
        {
            // Read every physics step so a steering value saved elsewhere applies at once; a
            // missing key returns 0, so the car drives straight.
            h= PlayerPrefs.GetFloat("move");
            // pass the input to the car!
            m_Car.Move(h, 1);
        }
    }
}
