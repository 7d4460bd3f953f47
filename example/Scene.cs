/*
 * Builds the arm as a parent chain S0, S1, E0, E1, W0, endJoint, each placed at an offset from the
 * one before it, plus a target with no parent whose local position is its world position.
 */
using UnityEngine;

// The host's scene: the arm's chain of joints and its target.
public static class Scene
{
    public static RobotArmAgent Build()
    {
        RobotArmAgent agent = new RobotArmAgent();
        agent.S0 = Place(null, new Vector3(0, 0.1f, 0));
        agent.S1 = Place(agent.S0, new Vector3(0, 0.3f, 0));
        agent.E0 = Place(agent.S1, new Vector3(0, 0, 0.3f));
        agent.E1 = Place(agent.E0, new Vector3(0, 0.2f, 0.2f));
        agent.W0 = Place(agent.E1, new Vector3(0, 0, 0.3f));
        // With every rotation at identity, the offsets add up so that endJoint sits at (0, 0.6,
        // 1.0) in world space, and the target sits at (0, 0.7, 0.5).
        agent.endJoint = Place(agent.W0, new Vector3(0, 0, 0.2f));
        agent.target = Place(null, new Vector3(0, 0.7f, 0.5f));
        return agent;
    }

    static GameObject Place(GameObject parent, Vector3 offset)
    {
        GameObject part = new GameObject();
        part.transform.parent = parent?.transform;
        part.transform.localPosition = offset;
        return part;
    }
}
