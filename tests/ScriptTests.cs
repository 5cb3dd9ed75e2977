/*
 * Tests that build bare GameObjects, attach the game components under test, advance the engine
 * with Application.Frame and then check the outcome through asserts or the shared log from
 * EngineTest. The helpers Enemy, Body and Fit do setup that several tests share.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

// The jobs that need no built scene.
public class ScriptTests : EngineTest {

	/// <summary>
	/// Returns the DamageManager rather than the GameObject, so callers can apply damage and then
	/// test the object's truth value to see whether it was destroyed.
	/// </summary>
	static DamageManager Enemy () {
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<EnemyDead>();
		return enemy.AddComponent<DamageManager>();
	}

	[Fact]
	public void EnemyShotDownByThePlayerAloneScoresOnce () {
		GameManager game = new GameObject("game").AddComponent<GameManager>();
		GameObject player = new GameObject("player");
		player.AddComponent<Plane_Player>();
		DamageManager enemy = Enemy();
		enemy.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		// One 60-point hit leaves the enemy alive. After three hits (180 in all) it is gone. The
		// two extra enemies die from damage owned by another enemy and by no one, and the expected
		// Score of 10 and Killed of 1 show that only the player's kill counts.
		Assert.True(enemy);
		enemy.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		enemy.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		Enemy().ApplyDamage(new DamagePackage { Damage = 100, Owner = enemy.gameObject });
		Enemy().ApplyDamage(new DamagePackage { Damage = 100 });
		Assert.False(enemy);
		Assert.Equal(10, game.Score);
		Assert.Equal(1, game.Killed);
	}

	static Rigidbody Body (float x) {
		GameObject body = new GameObject("body");
		body.transform.position = new Vector3(x, 0, 0);
		body.AddComponent<Collider>();
		return body.AddComponent<Rigidbody>();
	}

	[Fact]
	public void ExplosionPushesBodiesWithinRadiusAndPlaysASound () {
		// The explosion sits at the origin with radius 10, so the body at x 4 is inside it and the
		// body at x 30 is outside.
		Rigidbody near = Body(4);
		Rigidbody far = Body(30);
		Explosion explosion = new GameObject("boom").AddComponent<Explosion>();
		explosion.Force = 10;
		explosion.Radius = 10;
		explosion.Sounds = new AudioClip[] { new AudioClip { name = "bang" } };
		Application.Frame(0);
		Assert.Equal(10, near.velocity.x);
		Assert.Equal(0, far.velocity.x);
		Assert.Contains("Sound bang", log.ToString());
	}

	[Fact]
	public void DeadTimeRemovesTheObjectAfterLifeTimeScaledSeconds () {
		GameObject smoke = new GameObject("smoke");
		smoke.AddComponent<DeadTime>().LifeTime = 1;
		Application.Frame(0);
		// With LifeTime 1 and timeScale 0.5, a 1.9-second frame counts as 0.95 seconds and the
		// smoke survives. The next 0.2 brings the total to 1.05 and removes it.
		Time.timeScale = 0.5f;
		Application.Frame(1.9f);
		Assert.True(smoke);
		Application.Frame(0.2f);
		Assert.False(smoke);
	}

	[Fact]
	public void DontDestroySurvivesASceneLoad () {
		GameObject kept = new GameObject("kept");
		kept.AddComponent<DontDestroy>();
		GameObject other = new GameObject("other");
		Application.Frame(0);
		// Loading a level removes every object except those marked with DontDestroy.
		Application.LoadLevel("empty");
		Application.Frame(0);
		Assert.True(kept);
		Assert.False(other);
	}

	[Fact]
	public void PlanesBringTheComponentsTheyRequire () {
		GameObject plane = new GameObject("plane");
		plane.AddComponent<Plane_Player>();
		plane.AddComponent<Plane_AI>();
		Assert.NotNull(plane.GetComponent<PlayerManager>().Indicate);
		Assert.NotNull(plane.GetComponent<PlayerManager>().PlayerControl);
		Assert.NotNull(plane.GetComponent<PlayerDead>());
		Assert.NotNull(plane.GetComponent<RadarSystem>());
		Assert.NotNull(plane.GetComponent<AIController>());
	}

	[Fact]
	public void StickKnobFollowsTheNearestTouchWhileHeld () {
		GameObject stick = new GameObject("stick");
		stick.transform.position = new Vector3(100, 100, 0);
		GameObject ring = new GameObject("ring");
		ring.transform.parent = stick.transform;
		Transform knob = new GameObject("knob").transform;
		knob.parent = ring.transform;
		scrollFix scroll = stick.AddComponent<scrollFix>();
		// Of the touches at (900,500) and (120,90), the second is nearest the stick at (100,100),
		// so the knob moves there. After AdjustEnd, a new touch leaves the knob where it was.
		Input.touches = new Touch[] { Finger(900, 500), Finger(120, 90) };
		scroll.Adjust();
		Application.Frame(0);
		Assert.Equal(new Vector3(120, 90, 0), knob.position);
		scroll.AdjustEnd();
		Input.touches = new Touch[] { Finger(130, 95) };
		Application.Frame(0);
		Assert.Equal(new Vector3(120, 90, 0), knob.position);
	}

	static Rect Fit (int width, int height) {
		Screen.width = width;
		Screen.height = height;
		GameObject view = new GameObject("view");
		Camera camera = view.AddComponent<Camera>();
		view.AddComponent<fitScreen>();
		Application.Frame(0);
		return camera.rect;
	}

	[Fact]
	public void CameraIsLetterboxedOrPillarboxedTo16By9 () {
		// 1024x768 needs a height of 576 for 16:9, which is 0.75 of the screen, leaving 0.125
		// above and below. 1920x810 needs a width of 1440, which is also 0.75, leaving 0.125 on
		// each side.
		Assert.Equal(new Rect(0, 0.125f, 1, 0.75f), Fit(1024, 768));
		Assert.Equal(new Rect(0.125f, 0, 0.75f, 1), Fit(1920, 810));
	}

	[Fact]
	public void FindAudioLogsSourcesThatBypassTheMixer () {
		new GameObject("finder").AddComponent<findAudio>();
		new GameObject("loose").AddComponent<AudioSource>();
		// Only the source without an output mixer group should be reported.
		new GameObject("mixed").AddComponent<AudioSource>().outputAudioMixerGroup = new AudioMixerGroup();
		Application.Frame(0);
		Assert.Contains("Found bug in loose", log.ToString());
		Assert.DoesNotContain("Found bug in mixed", log.ToString());
	}
}
