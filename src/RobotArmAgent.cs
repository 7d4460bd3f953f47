using UnityEngine;
using Unity.MLAgents;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;

/* Reference: https://github.com/Unity-Technologies/ml-agents/blob/latest_release/docs/Learning-Environment-Create-New.md */
public partial class RobotArmAgent : Agent
{
    public RobotArmAgent()
    {
        this.previousDistance = float.MaxValue;
    }

    // Start is called before the first frame update
    public void Start()
    {
        
    }
    // Initialize the ML agent.
    public override void Initialize()
    {
        // float.MaxValue makes the first distance comparison always count as closer, earning +0.5.
        this.previousDistance = float.MaxValue;
        if (goal)
        {
            // The target only moves when goal was set by reaching it: x in [-0.4, 0.4], z in [0,
            // 1.5], height fixed at 0.7.
            target.transform.localPosition = new Vector3(Random.Range(-0.4f, 0.4f), 0.7f, Random.Range(0.0f, 1.5f));
            goal = false;
        }
    }

    // Start of a new episode "game".
    public override void OnEpisodeBegin()
    {
        this.Initialize();
        this.S0.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        this.S1.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 123));
        this.E0.transform.localRotation = Quaternion.Euler(new Vector3(0, -27, 90));
        this.E1.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
        this.W0.transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 85.02f));
        this.endJoint.transform.localRotation = Quaternion.Euler(new Vector3(90, -90, 0));
    }

    // Observations used as input to the ML.
    public override void CollectObservations(VectorSensor sensor)
    {
        // The offset points from the target to the end joint, and its sign matches the
        // observations below.
        Vector3 diff = endJoint.transform.position - target.transform.position;
        float distance = Vector3.Distance(target.transform.position, endJoint.transform.position);

        // These are quaternion components in the range -1 to 1, not Euler angles.
        sensor.AddObservation(this.S0.transform.rotation.y);
        sensor.AddObservation(this.S1.transform.rotation.x);
        sensor.AddObservation(this.E0.transform.rotation.z);
        sensor.AddObservation(this.E1.transform.rotation.x);
        sensor.AddObservation(this.W0.transform.rotation.z);

        // The order and count of the nine observations must match the configured observation size.
        sensor.AddObservation(diff.x);
        sensor.AddObservation(diff.y);
        sensor.AddObservation(diff.z);
        sensor.AddObservation(distance);
    }

    // Update the position of the robot based on the input the AI has chosen.
    public override void OnActionReceived(ActionBuffers vectorAction)
    {
        // Each action in -1 to 1 is scaled to degrees and replaces the joint's rotation rather than
        // adding to it.
        this.S0.transform.localRotation = Quaternion.AngleAxis(vectorAction.ContinuousActions[0] * 180, new Vector3(0, 0, 1));
        this.S1.transform.localRotation = Quaternion.AngleAxis(vectorAction.ContinuousActions[1] * 180, new Vector3(0, 0, 1));
        this.E0.transform.localRotation = Quaternion.AngleAxis(vectorAction.ContinuousActions[2] * 180, new Vector3(0, 1, 0));
        this.E1.transform.localRotation = Quaternion.AngleAxis(vectorAction.ContinuousActions[3] * 180, new Vector3(0, 0, 1));
        this.W0.transform.localRotation = Quaternion.AngleAxis(vectorAction.ContinuousActions[4] * 180, new Vector3(0, 0, 1));
        float distance = Vector3.Distance(target.transform.position, endJoint.transform.position);

        // This penalty does not end the episode and stacks with the distance reward.
        if (endJoint.transform.position.y < -6.0f || endJoint.transform.position.y > 10.0f)
        {
            AddReward(-5.0f);
        }
        // A reward of 0.5 is added for the closer to the target it gets and -0.5 if it was further away.
        if (distance < this.previousDistance)
        {
            AddReward(0.5f);
        } else
        {
            AddReward(-0.5f);
        }
        this.previousDistance = distance;

        if (distance < 0.1f)
        {
            goal = true;
            // Reaching the target also earns the +0.5 closer reward, for +5.5 in one step.
            AddReward(5.0f);
            EndEpisode();
        }
    }
}
