using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;
using Xunit;

public class EffectsTests : Level {
	[Fact]
	public void AlarmCountsDownThenRestoresTheMinimap() {
		ALARMA a = Add<ALARMA>();
		Text text = Add<Text>();
		a.text_Alarma = text.gameObject;
		a.camaramap = new GameObject();
		a.marcomap = new GameObject();
		a.musicalarma = new GameObject();
		a.musictranqui = new GameObject();
		// With 2.34 left the text reads 2.3, and with 0.46 it reads .5. So the value shown is
		// expected to be the one from before the frame's 0.1 s comes off, with one decimal and no
		// leading zero.
		a.contador = 2.34f;
		Frames(1, 0.1f);
		Assert.Equal("ALERT : 2.3", text.text);
		Assert.True(a.alarma && text.gameObject.activeSelf && a.musicalarma.activeSelf);
		Assert.False(a.camaramap.activeSelf || a.marcomap.activeSelf || a.musictranqui.activeSelf);
		a.contador = 0.46f;
		Frames(1, 0.1f);
		Assert.Equal("ALERT : .5", text.text);
		// Five more frames overrun the time that is left, and the counter is expected to stop at
		// exactly 0 rather than below it.
		Frames(5, 0.1f);
		Assert.False(a.alarma || text.gameObject.activeSelf || a.musicalarma.activeSelf);
		Assert.True(a.camaramap.activeSelf && a.marcomap.activeSelf && a.musictranqui.activeSelf);
		Assert.Equal(0, a.contador);
	}

	[Fact]
	public void ExplosionPushesEachBodyInRangeOnce() {
		ExplosionPhysicsForce e = Add<ParticleSystemMultiplier>("Explosion").gameObject.AddComponent<ExplosionPhysicsForce>();
		e.GetComponent<ParticleSystemMultiplier>().multiplier = 1.5f;
		// near and twice are both 10 units from the explosion at the origin, so equal speeds mean
		// twice's two colliders gave one push, not two. far, at 20, stays still, and nothing moves
		// before the second frame.
		Rigidbody near = Body(new Vector3(10, 0, 0), 1), far = Body(new Vector3(20, 0, 0), 1), twice = Body(new Vector3(0, 0, 10), 2);
		Frames(1, 0.1f);
		Near(Vector3.zero, near.velocity);
		Frames(1, 0.1f);
		Assert.True(near.velocity.x > 0 && near.velocity.y > 0);
		Near(Vector3.zero, far.velocity);
		Assert.Equal(near.velocity.magnitude, twice.velocity.magnitude, 3);
	}

	static Rigidbody Body(Vector3 position, int colliders) {
		Rigidbody r = Add<Rigidbody>();
		r.transform.position = position;
		for (int i = 0; i < colliders; i++) r.gameObject.AddComponent<BoxCollider>();
		return r;
	}

	[Fact]
	public void ExtinguishStopsEmissionBelowToo() {
		ExtinguishableParticleSystem e = Add<ParticleSystem>("Fire").gameObject.AddComponent<ExtinguishableParticleSystem>();
		ParticleSystem child = Add<ParticleSystem>("Sparks");
		child.transform.parent = e.transform;
		Frames(1, 0.1f);
		e.Extinguish();
		Assert.False(e.GetComponent<ParticleSystem>().enableEmission || child.enableEmission);
	}

	[Fact]
	public void FireLightFlickersAndWandersUntilExtinguished() {
		FireLight f = Add<Light>("Light").gameObject.AddComponent<FireLight>();
		// These start values are ones no frame may produce: -1 is below 0..2, and zero is one unit
		// outside the box around (0, 1, 0). So the first frame's NotEqual checks always hold, and
		// only later frames really test the change.
		float intensity = -1;
		Vector3 position = Vector3.zero;
		for (int i = 0; i < 20; i++) {
			Frames(1, 0.1f);
			Light light = f.GetComponent<Light>();
			Vector3 off = f.transform.localPosition - Vector3.up;
			Assert.InRange(light.intensity, 0, 2);
			Assert.True(Mathf.Abs(off.x) <= 0.5f && Mathf.Abs(off.y) <= 0.5f && Mathf.Abs(off.z) <= 0.5f);
			Assert.NotEqual(intensity, light.intensity);
			Assert.NotEqual(position, f.transform.localPosition);
			intensity = light.intensity;
			position = f.transform.localPosition;
		}
		f.Extinguish();
		Frames(1, 0.1f);
		Assert.False(f.GetComponent<Light>().enabled);
		Assert.Equal(position, f.transform.localPosition);
	}

	[Fact]
	public void MultiplierScalesAndRestartsTheSystems() {
		ParticleSystemMultiplier m = Add<ParticleSystem>().gameObject.AddComponent<ParticleSystemMultiplier>();
		m.multiplier = 3;
		Frames(1, 0.1f);
		ParticleSystem p = m.GetComponent<ParticleSystem>();
		Assert.Equal(new[] { 3f, 15f, 10f }, new[] { p.startSize, p.startSpeed, p.startLifetime });
		Assert.True(p.isPlaying);
	}

	[Fact]
	public void SmokePlaysOneOfItsClips() {
		SmokeParticles s = Add<AudioSource>().gameObject.AddComponent<SmokeParticles>();
		s.extinguishSounds = new[] { new AudioClip(), new AudioClip() };
		Frames(1, 0.1f);
		Assert.Contains(s.GetComponent<AudioSource>().clip, s.extinguishSounds);
		Assert.True(s.GetComponent<AudioSource>().isPlaying);
	}
}
