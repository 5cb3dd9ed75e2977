using UnityEngine;
using UnityEngine.Audio;
using Xunit;

// The jobs that need no built scene.
public class ScriptTests : EngineTest {

	static GameObject Enemy () {
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<Plane_AI>();
		enemy.AddComponent<EnemyDead>();
		enemy.AddComponent<DamageManager>();
		return enemy;
	}

	[Fact]
	public void EnemyShotDownByThePlayerAloneScores () {
		GameManager game = new GameObject("game").AddComponent<GameManager>();
		GameObject player = new GameObject("player");
		player.AddComponent<Plane_Player>();
		GameObject enemy = Enemy();
		DamageManager damage = enemy.GetComponent<DamageManager>();
		damage.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		Assert.True(enemy);
		damage.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		damage.ApplyDamage(new DamagePackage { Damage = 60, Owner = player });
		Assert.False(enemy);
		Assert.Equal(10, game.Score);
		Assert.Equal(1, game.Killed);

		GameObject byEnemy = Enemy();
		byEnemy.GetComponent<DamageManager>().ApplyDamage(new DamagePackage { Damage = 100, Owner = Enemy() });
		GameObject byNobody = Enemy();
		byNobody.GetComponent<DamageManager>().ApplyDamage(new DamagePackage { Damage = 100 });
		Assert.False(byEnemy);
		Assert.False(byNobody);
		Assert.Equal(10, game.Score);
		Assert.Equal(1, game.Killed);
	}

	static Rigidbody Body (Vector3 position) {
		GameObject body = new GameObject("body");
		body.transform.position = position;
		body.AddComponent<Collider>();
		return body.AddComponent<Rigidbody>();
	}

	[Fact]
	public void ExplosionPushesBodiesWithinRadiusAndPlaysASound () {
		Rigidbody near = Body(new Vector3(3, 4, 0));
		Rigidbody far = Body(new Vector3(30, 0, 0));
		Explosion explosion = new GameObject("boom").AddComponent<Explosion>();
		explosion.Force = 10;
		explosion.Radius = 10;
		explosion.Sounds = new AudioClip[] { new AudioClip { name = "bang" } };
		Application.Frame(0);
		Assert.Equal(6, near.velocity.x, 3);
		Assert.Equal(8, near.velocity.y, 3);
		Assert.Equal(0, far.velocity.magnitude);
		Assert.Contains("Sound bang", log.ToString());
	}

	[Fact]
	public void DeadTimeRemovesTheObjectAfterLifeTimeScaledSeconds () {
		GameObject smoke = new GameObject("smoke");
		smoke.AddComponent<DeadTime>().LifeTime = 1;
		Time.timeScale = 0.5f;
		Run(1.9f);
		Assert.True(smoke);
		Run(0.2f);
		Assert.False(smoke);
	}

	[Fact]
	public void DontDestroySurvivesASceneLoad () {
		GameObject kept = new GameObject("kept");
		kept.AddComponent<DontDestroy>();
		GameObject other = new GameObject("other");
		Application.Frame(0);
		Application.LoadLevel("empty");
		Application.Frame(0);
		Assert.True(kept);
		Assert.False(other);
	}

	[Fact]
	public void PlanesBringTheComponentsTheyRequire () {
		GameObject player = new GameObject("player");
		player.AddComponent<Plane_Player>();
		PlayerManager manager = player.GetComponent<PlayerManager>();
		Assert.NotNull(manager);
		Assert.NotNull(player.GetComponent<PlayerDead>());
		Assert.NotNull(player.GetComponent<RadarSystem>());
		Assert.Same(player.GetComponent<Indicator>(), manager.Indicate);
		Assert.Same(player.GetComponent<PlayerController>(), manager.PlayerControl);
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<Plane_AI>();
		Assert.NotNull(enemy.GetComponent<AIController>());
	}

	[Fact]
	public void StickKnobFollowsTheNearestTouchWhileHeld () {
		GameObject stick = new GameObject("stick");
		stick.transform.position = new Vector3(100, 100, 0);
		GameObject ring = new GameObject("ring");
		ring.transform.parent = stick.transform;
		GameObject knob = new GameObject("knob");
		knob.transform.parent = ring.transform;
		scrollFix scroll = stick.AddComponent<scrollFix>();
		Input.touches = new Touch[] { Finger(900, 500), Finger(120, 90) };
		scroll.Adjust();
		Application.Frame(0);
		Assert.Equal(120, knob.transform.position.x);
		Assert.Equal(90, knob.transform.position.y);
		scroll.AdjustEnd();
		Input.touches = new Touch[] { Finger(130, 95) };
		Application.Frame(0);
		Assert.Equal(120, knob.transform.position.x);
	}

	static Camera Fit (int width, int height) {
		Screen.width = width;
		Screen.height = height;
		GameObject view = new GameObject("view");
		Camera camera = view.AddComponent<Camera>();
		view.AddComponent<fitScreen>();
		Application.Frame(0);
		return camera;
	}

	[Fact]
	public void CameraIsLetterboxedOrPillarboxedTo16By9 () {
		Rect letterbox = Fit(1024, 768).rect;
		Assert.Equal(new Rect(0, 0.125f, 1, 0.75f), letterbox);
		Rect pillarbox = Fit(2000, 1000).rect;
		Assert.Equal(0.8889f, pillarbox.width, 4);
		Assert.Equal(0.0556f, pillarbox.x, 4);
		Assert.Equal(1, pillarbox.height);
	}

	[Fact]
	public void FindAudioLogsSourcesThatBypassTheMixer () {
		new GameObject("finder").AddComponent<findAudio>();
		new GameObject("loose").AddComponent<AudioSource>();
		new GameObject("mixed").AddComponent<AudioSource>().outputAudioMixerGroup = new AudioMixerGroup();
		Application.Frame(0);
		Assert.Contains("Found bug in loose", log.ToString());
		Assert.DoesNotContain("Found bug in mixed", log.ToString());
	}
}
