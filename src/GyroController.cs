/*
 * Reads the device gyroscope for tilt steering and rotates this object to match. Start places the
 * object under a new "camParent", which keeps the rotation applied here local to that parent, and
 * then moves the parent to (0, 2.5, 24). If the device has a gyroscope it is enabled. Each Update
 * then copies its gravity into gravit, the x part into valGyro, and sets the local rotation from
 * its attitude. Without a gyroscope these fields keep their defaults.
 */
using UnityEngine;
/// <summary>
/// pilotage par gyroscope
/// </summary>
public class GyroController : MonoBehaviour 
{
    private bool gyroBool;
    public int which;
    private Gyroscope gyro;
    private Quaternion rotFix;
    /// <summary>
    /// utilisé par script de rotation
    /// </summary>
    public Quaternion camRot;


    private PlayerController playerController;

    /// <summary>
    /// donne directement la valeur de l'inclinaison
    /// </summary>
    public float valGyro;
    private bool vald;

    public Vector3 gravit;


    void Start()
    {
        rotFix = Quaternion.identity;

        Transform originalParent = transform.parent;
        GameObject gyroP           = new GameObject("camParent");
        // Matching the positions first leaves the child at the parent's origin, so moving the
        // parent afterwards carries the child to (0, 2.5, 24).
        gyroP.transform.position   = transform.position;
        transform.parent           = gyroP.transform;
        gyroP.transform.parent     = originalParent;
        gyroP.transform.position   = new Vector3(0, 2.5f, 24);

        gyroBool = SystemInfo.supportsGyroscope;
        if (gyroBool)
        {


            gyro         = Input.gyro;
            gyro.enabled = true;
        }
        else
            print("no gyro");
    }
    void Update()
    {
        if (gyroBool == true) {

            gravit = gyro.gravity;
            // Gravity x is the sideways part of gravity in the device frame, and its sign follows
            // the direction of the tilt.
            valGyro = gyro.gravity.x;
            camRot = gyro.attitude * rotFix;
            transform.localRotation = camRot;
        }
    }
}
