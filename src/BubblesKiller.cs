/*
 * Fades out and then destroys a bubble effect. KillBubbles stops both particle systems, lowers the
 * base system's gravity multiplier, records the start time and starting alpha, and schedules
 * KillThis after disapear_time seconds. Until then, Update sets every live base particle's start
 * color to white, with alpha falling linearly toward zero.
 */
using UnityEngine;


public class BubblesKiller : MonoBehaviour {

    public ParticleSystem base_bubbles;
    public ParticleSystem raising_bubbles;

    private bool killed = false;
    private bool finished = false;
    private float start_time = 0;
    private float disapear_time = 2f;
    private float start_alpha = 1;

    public void KillBubbles() {
        raising_bubbles.Stop();
        base_bubbles.Stop();
        ParticleSystem.MainModule injection = base_bubbles.main;
        injection.gravityModifierMultiplier = 0.1f;
        this.killed = true;
        this.start_time = Time.time;
        if(base_bubbles.particleCount > 0) {
            ParticleSystem.Particle[] particles = new ParticleSystem.Particle[base_bubbles.particleCount];
            base_bubbles.GetParticles(particles);
            // startColor is a Color32 with alpha from 0 to 255, so this gives a 0–1 value. Only
            // the first particle is sampled. With no particles, start_alpha stays 1.
            this.start_alpha = particles[0].startColor.a / 255f;
        }
        Invoke("KillThis", disapear_time);
    }

    private void KillThis() {
        // Setting finished stops Update from touching the particles once destruction is requested.
        finished = true;
        Destroy(gameObject);
    }

    private void Update() {
        if(killed && !finished) {
            // level is the elapsed fraction of the fade, capped at 1. Example: 0.5 s into a 2 s
            // fade with start_alpha 1 gives level 0.25 and alpha 0.75.
            float level = (Time.time - start_time)/disapear_time;
            if(level > 1)
                level = 1;
            Color color = new Color(1,1,1,start_alpha * (1-level));
            ParticleSystem.Particle[] particles = new ParticleSystem.Particle[base_bubbles.particleCount];
            base_bubbles.GetParticles(particles);
            for(int i = 0; i < base_bubbles.particleCount; i++) {
                particles[i].startColor = color;
            }
            base_bubbles.SetParticles(particles, base_bubbles.particleCount);
        }
    }
}
