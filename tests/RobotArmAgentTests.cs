/*
 * Tests the agent through its public hooks on a fresh Scene arm per test, because xUnit builds a
 * new class instance for each test. The tests cover the rest pose on episode start, the nine
 * observations, step rewards and moving the target.
 */
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;
using UnityEngine;
using Xunit;

public class RobotArmAgentTests
{
    readonly RobotArmAgent agent = Scene.Build();

    public RobotArmAgentTests()
    {
        agent.Initialize();
        agent.OnEpisodeBegin();
    }

    /// <summary>
    /// Applies one fixed five-value action and returns only the reward that step added, because
    /// GetCumulativeReward keeps summing across steps.
    /// </summary>
    float Step()
    {
        float before = agent.GetCumulativeReward();
        agent.OnActionReceived(new ActionBuffers { ContinuousActions = new float[] { 1, .2f, .3f, .4f, .5f } });
        return agent.GetCumulativeReward() - before;
    }

    [Fact]
    public void EpisodeStartBringsBackTheRestPose()
    {
        Vector3 rest = agent.endJoint.transform.position;
        Step();
        agent.OnEpisodeBegin();
        // The final argument compares to 5 decimal places, allowing for float error.
        Assert.Equal(0, Vector3.Distance(rest, agent.endJoint.transform.position), 5);
    }

    [Fact]
    public void ObservationsEndWithTheOffsetFromTheTargetAndItsLength()
    {
        VectorSensor sensor = new VectorSensor();
        agent.CollectObservations(sensor);
        Vector3 offset = agent.endJoint.transform.position - agent.target.transform.position;
        // default is the zero vector, so this distance is the offset's length; GetRange(5, 4)
        // takes the last four of the nine values.
        Assert.Equal(new[] { offset.x, offset.y, offset.z, Vector3.Distance(offset, default) }, sensor.Observations.GetRange(5, 4));
        Assert.Equal(9, sensor.Observations.Count);
    }

    [Fact]
    public void RewardsFollowTheDistanceAndTheHeight()
    {
        Assert.Equal(0.5f, Step());
        // A quaternion z of 1 means the base has turned half a turn about the z axis.
        Assert.Equal(1, agent.S0.transform.rotation.z, 5);
        Assert.Equal(-0.5f, Step());
        agent.S0.transform.localPosition = new Vector3(0, 20, 0);
        Assert.Equal(-5.5f, Step());
    }

    [Fact]
    public void ReachingTheTargetEndsTheEpisodeAndMovesIt()
    {
        Vector3 start = agent.target.transform.position;
        agent.Initialize();
        Assert.Equal(start, agent.target.transform.position);
        Step();
        // The target has no parent, so this puts it exactly on the end joint's world position.
        agent.target.transform.localPosition = agent.endJoint.transform.position;
        Assert.Equal(5.5f, Step());
        Vector3 moved = agent.target.transform.position;
        Assert.InRange(moved.x, -0.4f, 0.4f);
        Assert.Equal(0.7f, moved.y);
        Assert.InRange(moved.z, 0, 1.5f);
        agent.S0.transform.localPosition = new Vector3(0, 5, 0);
        Assert.Equal(0.5f, Step());
    }
}
