using UnityEngine;

public class VehicleGUI : MonoBehaviour {
    public Texture2D dialTex;
    public Texture2D needleTex;
    public Vector2 dialPos;
    public float topSpeed;

    public float stopAngle;
    public float topSpeedAngle;
    public float speed;

    UnitySampleAssets.Vehicles.Car.CarController car;

    void Start() {

        // The dial's top-left corner is placed a third of the way across and down the screen. This
        // is computed once here, so the dial keeps this spot if the screen is later resized.
        dialPos.x = Screen.width/3;
        dialPos.y = Screen.height/3;

        dialTex.width = 280;
        dialTex.height = 280;
        car=GetComponent<UnitySampleAssets.Vehicles.Car.CarController>();
    }

    void OnGUI() {
        GUI.DrawTexture(new Rect(dialPos.x, dialPos.y, dialTex.width, dialTex.height), dialTex);

        Vector2 dialCentre = new Vector2(dialPos.x + dialTex.width / 2, dialPos.y + dialTex.height / 2);
        Matrix4x4 matrixBackup = GUI.matrix;

        speed = car.CurrentSpeed;
        float normalisedSpeed = speed / topSpeed;
        // Mathf.Lerp clamps its factor to 0..1, so speeds above topSpeed stay at topSpeedAngle.
        // For example, speed 50, topSpeed 100, stopAngle 0 and topSpeedAngle 270 give 135 degrees.
        float dialRotation = Mathf.Lerp(stopAngle, topSpeedAngle, normalisedSpeed);

        // RotateAroundPivot changes GUI.matrix, which is why it was saved and is restored after
        // drawing the needle.
        GUIUtility.RotateAroundPivot(dialRotation, dialCentre);
        // The rect's left edge sits on the dial centre and is centred vertically on it, so the
        // needle swings from its left end.
        GUI.DrawTexture(new Rect(dialCentre.x, dialCentre.y - needleTex.height / 2, needleTex.width, needleTex.height), needleTex);
        GUI.matrix = matrixBackup;
    }
}
