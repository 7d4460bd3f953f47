/*
 * Drives the arm from standard input: each line of five space-separated numbers becomes one
 * action, and the observations taken just before it are printed with the running reward; lines
 * with another count are skipped.
 */
using System;
using System.Linq;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;

RobotArmAgent agent = Scene.Build();
agent.Initialize();
agent.OnEpisodeBegin();
string line;
while ((line = Console.ReadLine()) != null)
{
    float[] angles = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
    if (angles.Length != 5)
    {
        continue;
    }
    VectorSensor sensor = new VectorSensor();
    agent.CollectObservations(sensor);
    agent.OnActionReceived(new ActionBuffers { ContinuousActions = angles });
    Console.WriteLine(string.Join(" ", sensor.Observations.Select(o => o.ToString("F3"))) + " reward " + agent.GetCumulativeReward());
}
