[System.Serializable]
public class testJoint : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Runs every physics step and overwrites any z movement made since.
    /// </summary>
    public virtual void FixedUpdate()
    {
        // Local position, so z zero is measured in the parent's space, while the angles below
        // are world angles.
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.z = 0;
        this.transform.localPosition = position;
        UnityEngine.Vector3 pitchAngles = this.transform.eulerAngles;
        pitchAngles.x = 0;
        this.transform.eulerAngles = pitchAngles;
        // Re-read after writing x, because Unity stores rotation as a quaternion and may return a
        // different but equivalent Euler triple. Only z survives both writes, so turning is left
        // about the z axis alone.
        UnityEngine.Vector3 yawAngles = this.transform.eulerAngles;
        yawAngles.y = 0;
        this.transform.eulerAngles = yawAngles;
    }

    public virtual void Main()
    {
    }
}
