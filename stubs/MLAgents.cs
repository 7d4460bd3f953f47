// Stand-in for ML-Agents: the agent base class, its sensor and its actions as the host hands them.
using System.Collections.Generic;

namespace Unity.MLAgents
{
    public class Agent
    {
        float reward;

        public virtual void Initialize()
        {
        }

        public virtual void OnEpisodeBegin()
        {
        }

        public virtual void CollectObservations(Sensors.VectorSensor sensor)
        {
        }

        public virtual void OnActionReceived(Actuators.ActionBuffers actions)
        {
        }

        /// <summary>
        /// Here EndEpisode only calls OnEpisodeBegin and keeps the cumulative reward, whereas
        /// ML-Agents also zeroes it.
        /// </summary>
        public void EndEpisode() => OnEpisodeBegin();

        public void AddReward(float increment) => reward += increment;

        public float GetCumulativeReward() => reward;
    }
}

namespace Unity.MLAgents.Sensors
{
    public class VectorSensor
    {
        public readonly List<float> Observations = new List<float>();

        public void AddObservation(float observation) => Observations.Add(observation);
    }
}

namespace Unity.MLAgents.Actuators
{
    public struct ActionBuffers
    {
        public float[] ContinuousActions;
    }
}
