/*
 * Turns the car by mouse drag. A press on a "Car"-tagged collider stores the start x; while the
 * button is held, the car turns each frame by an amount proportional to the horizontal distance
 * from that start, scaled by coefRotation and Time.deltaTime. Releasing the button resets the
 * amount to 0, which stops the rotation.
 */
using UnityEngine;

public class RotateCar : MonoBehaviour {

    private Vector3 lookRotationPoint;
    private float indiceRotation;
    public bool isPressed;
    public float posInitMouseX;
    public float coefRotation = 1f;

    void Update()
    {
        try
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo;

            if (Physics.Raycast(ray, out hitInfo))
            {
                // A drag starts only on the frame the button goes down, and only if the ray's
                // first hit is tagged "Car".
                if (hitInfo.collider.gameObject.tag == "Car" && Input.GetMouseButtonDown(0))
                {
                    isPressed = true;
                    posInitMouseX = Input.mousePosition.x;  
                }

            }

            if (Input.GetMouseButtonUp(0))
            {
                isPressed = false;
                indiceRotation = 0;
            }

            if (isPressed)
            {
                // The amount is the distance from the press point, not the change since the last
                // frame, so holding the mouse still keeps the car turning.
                indiceRotation = Input.mousePosition.x - posInitMouseX;
            }

            // Both branches turn about the world up axis by coefRotation × deltaTime × offset.
            // With offset 50, coef 1 and deltaTime 0.02, the car turns 1 degree this frame; an
            // offset of −50 turns it −1 degree.
            if (indiceRotation < 0)
            {
                transform.Rotate(Vector3.up * coefRotation * Time.deltaTime * indiceRotation);
            }
            if (indiceRotation > 0)
            {
                indiceRotation = indiceRotation * (-1);
                transform.Rotate(Vector3.down * coefRotation * Time.deltaTime * indiceRotation);
            }

        }
        catch { }
    }
}
