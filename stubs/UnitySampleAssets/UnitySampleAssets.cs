// Small working replacements for the sample assets the game uses: the car controller, which moves
// and steers its car each physics step, and cross-platform input, which hands on to Input.
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public float topSpeed = 30;
        public float acceleration = 10;
        public float maxSteerAngle = 30;

        /// <summary>Forward speed in units a second.</summary>
        public float CurrentSpeed { get; private set; }

        /// <summary>Speeds up towards topSpeed by accel, turns by steering about y, and moves forward.</summary>
        public void Move(float steering, float accel)
        {
            steering = Mathf.Clamp(steering, -1, 1);
            CurrentSpeed = Mathf.MoveTowards(CurrentSpeed, topSpeed * Mathf.Clamp(accel, -1, 1), acceleration * Time.deltaTime);
            transform.Rotate(0, steering * maxSteerAngle * Time.deltaTime, 0);
            transform.Translate(0, 0, CurrentSpeed * Time.deltaTime);
        }
    }
}

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) { return Input.GetAxis(name); }
    }
}
