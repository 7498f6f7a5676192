/*
 * Advances the particle system by real elapsed time each frame, so it keeps animating when
 * Time.timeScale is slowed or zero.
 */
using UnityEngine;

public class ParticaleAnimator : MonoBehaviour {

private double lastTime;
ParticleSystem particle ;
void Awake(){
particle = gameObject.GetComponent<ParticleSystem>();

}

void Start ()
{
    lastTime = Time.realtimeSinceStartup;
}
void Update ()
{
    float deltaTime = Time.realtimeSinceStartup - (float)lastTime;

    particle.Simulate(deltaTime, true, false);
    lastTime = Time.realtimeSinceStartup;
}
}
