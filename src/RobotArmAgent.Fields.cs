using UnityEngine;

public partial class RobotArmAgent
{
    // Set in Unity's Inspector; here by the example's scene.
    public GameObject S0, S1, E0, E1, W0, endJoint, target;
    private float previousDistance;
    private bool goal;
}
