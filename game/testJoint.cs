[System.Serializable]
public class testJoint : UnityEngine.MonoBehaviour
{
    #pragma warning disable 219

    public testJoint()
    {
    }
    #pragma warning restore 219

    public virtual new void Start()
    {
    }
    #pragma warning restore 219

    public virtual new void Update()
    {
    }
    #pragma warning restore 219

    /// <summary>
    /// Runs every physics step and overwrites any z movement made since.
    /// </summary>
    public virtual new void FixedUpdate()
    {
        int depth = (int)0;
        // Local position, so depth zero is measured in the parent's space, while the angles below
        // are world angles.
        UnityEngine.Vector3 position = this.transform.localPosition;
        float positionZ = (float)depth;
        position.z = positionZ;
        UnityEngine.Vector3 newPosition = position;
        this.transform.localPosition = newPosition;
        int pitch = (int)0;
        UnityEngine.Vector3 pitchAngles = this.transform.eulerAngles;
        float angleX = (float)pitch;
        pitchAngles.x = angleX;
        UnityEngine.Vector3 newPitchAngles = pitchAngles;
        this.transform.eulerAngles = newPitchAngles;
        int yaw = (int)0;
        // Re-read after writing x, because Unity stores rotation as a quaternion and may return a
        // different but equivalent Euler triple. Only z survives both writes, so turning is left
        // about the z axis alone.
        UnityEngine.Vector3 yawAngles = this.transform.eulerAngles;
        float angleY = (float)yaw;
        yawAngles.y = angleY;
        UnityEngine.Vector3 newYawAngles = yawAngles;
        this.transform.eulerAngles = newYawAngles;
    }
    #pragma warning restore 219

    public virtual new void Main()
    {
    }
    #pragma warning restore 219
}
