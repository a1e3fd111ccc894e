/*
 * Advances the particle system each frame by real elapsed time through Simulate, so it keeps
 * animating while Time.timeScale is 0; Start seeds lastTime for the first step.
 */
using UnityEngine;

public class ParticleUscaledTime : MonoBehaviour
{

    double lastTime;
    private ParticleSystem particle;

    void Awake()
    {
        particle = GetComponent<ParticleSystem>();
    }
    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
    }
    void Update()
    {
        float deltaTime = Time.realtimeSinceStartup - (float)lastTime;
        particle.Simulate(deltaTime, true, false);
        lastTime = Time.realtimeSinceStartup;
    }
}
