/*
 * Plays a currency particle burst. After a short free flight, each particle is pulled toward the
 * attractor every physics step with growing speed. On arrival it snaps onto the attractor and
 * fires a light and a sound. Start chooses the emitter, light, sounds and timing for emitterType,
 * caches the target and buffer, starts the emitter and destroys the object after five seconds.
 * FixedUpdate then reads the live particles, moves those past the delay and writes them back.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoneyFlyEffect : MonoBehaviour {
	public enum kEmitterType {
		gold = 0,
		mailGold = 1,
		sponsorGold = 2,
		cube = 3,
		diamond = 4,
		indoorReputation = 5,
		outdoorReputation = 6
	}

	public GameObject attractor;

	[Header("Emitters")]
	public ParticleSystem goldEmitter;
	public ParticleSystem mailGoldEmitter;
	public ParticleSystem sponsorGoldEmitter;
	public ParticleSystem cubeEmitter;
	public ParticleSystem diamondEmitter;
	public ParticleSystem indoorReputationEmitter;
	public ParticleSystem outdoorReputationEmitter;
	
	[Header("Lights")]
	public ParticleSystem goldLight;
	public ParticleSystem cubeLight;
	public ParticleSystem diamondLight;
	public ParticleSystem indoorReputationLight;
	public ParticleSystem outdoorReputationLight;

	[Header("Dynamic Load")]
	public kEmitterType emitterType;

	private ParticleSystem particleEmitter;
	private ParticleSystem targetLight;
	private List<ParticleSystem.Particle> flyingParticles = new List<ParticleSystem.Particle>();
	private float acceleration;
	private float preDly;

	private string flySoundName;
	private string lightSoundName;
	private bool lightSoundPlaying;
	
	private Vector3 dstPos;
	private ParticleSystem.Particle[] aliveParticles;
	private float lifeTimeOnAttraction;

	// Use this for initialization
	void Start () {
		switch (emitterType) {
		case kEmitterType.gold:
			particleEmitter = goldEmitter;
			targetLight = goldLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_GoldFly";
            lightSoundName = "SE_GoldLight";
			break;
		case kEmitterType.mailGold:
			particleEmitter = mailGoldEmitter;
			targetLight = goldLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_GoldFly";
            lightSoundName = "SE_MailGoldLight";
			break;
		case kEmitterType.sponsorGold:
			particleEmitter = sponsorGoldEmitter;
			targetLight = goldLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_GoldFly";
            lightSoundName = "SE_MailGoldLight";
			break;
		case kEmitterType.cube:
			particleEmitter = cubeEmitter;
			targetLight = cubeLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_CubeFly";
            lightSoundName = "SE_CubeLight";
			break;
		case kEmitterType.diamond:
			particleEmitter = diamondEmitter;
			targetLight = diamondLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_CubeFly";
            lightSoundName = "SE_CubeLight";
			break;
		case kEmitterType.indoorReputation:
			particleEmitter = indoorReputationEmitter;
			targetLight = indoorReputationLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_FistFly";
            lightSoundName = "SE_FistLight";
			break;
		case kEmitterType.outdoorReputation:
			particleEmitter = outdoorReputationEmitter;
			targetLight = outdoorReputationLight;
			acceleration = 5;
			preDly = 0.3f;
			flySoundName = "SE_FistFly";
            lightSoundName = "SE_FistLight";
			break;
		}

		dstPos = attractor.transform.position;
		// Sized to maxParticles so GetParticles can return every live particle in one call.
		aliveParticles = new ParticleSystem.Particle[particleEmitter.maxParticles];
		// Particles keep their own motion until their remaining lifetime drops below this
		// threshold. Example: a start lifetime of 2 with preDly 0.3 begins attraction at 1.7
		// seconds remaining.
		lifeTimeOnAttraction = particleEmitter.startLifetime - preDly;
		
		particleEmitter.gameObject.SetActive(true);
		targetLight.gameObject.SetActive(true);
		particleEmitter.Play();

		AudioPlayer.current.playSound(flySoundName);

		// The whole effect is destroyed after five seconds, however many particles are still
		// alive.
		Destroy(gameObject, 5.0f);
	}
	
	void FixedUpdate () {
		if (null == particleEmitter) return;
		int count = particleEmitter.GetParticles(aliveParticles);
		for (int i = 0; i < count; i++) {
			ParticleSystem.Particle p = aliveParticles[i];
			// lifetime counts down, so the time since attraction began is the threshold minus the
			// remaining lifetime.
			if (p.lifetime < lifeTimeOnAttraction) {
				float elaspedTime = lifeTimeOnAttraction - p.lifetime;
				float speed = acceleration * (elaspedTime - Time.deltaTime);
				float prevSpeed = elaspedTime * acceleration;
				// Distance covered under constant acceleration between t minus the step and t.
				// Example: acceleration 5, t = 1 and a step of 0.02 give speeds 4.9 and 5, so (25
				// − 24.01) / 10 = 0.099.
				float distance = (prevSpeed * prevSpeed - speed * speed) / (2 * acceleration);
				Vector3 relativePos = dstPos - p.position;
				Vector3 curPos = p.position + Vector3.Normalize(relativePos) * distance;
				// An angle above 90 degrees means this step carried the particle past the target.
				// It is clamped there and killed by setting its lifetime to 0.
				if (Vector3.Angle(dstPos - curPos, relativePos) > 90) {
					curPos = dstPos;
					p.lifetime = 0;
					p.velocity = Vector3.zero;
					// The light replays whenever it has stopped, but lightSoundPlaying lets the
					// light sound play only once per effect.
					if (null != targetLight && !targetLight.isPlaying) {
						targetLight.Play();
						if (!lightSoundPlaying) {
							lightSoundPlaying = true;
							AudioPlayer.current.playSound(lightSoundName);
						}
					}
				}
				p.position = curPos;
				aliveParticles[i] = p;
			}
		}
		// Writes all count particles back, including the ones left unchanged.
		particleEmitter.SetParticles(aliveParticles, count);
	}
}
