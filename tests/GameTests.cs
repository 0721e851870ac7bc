/*
 * Plays the battle and map screens as Screens builds them, through Host's frames and touches, and
 * checks the scripts' results on fields, names, texts and saved values. PlayerPrefs, Random, Time
 * and Host's scene are static, so tests run one at a time and each one starts with cleared saved
 * values and Random seeded with 1. Start saves a level and stocks, builds the battle and runs two
 * frames before a test touches map. Copies are found by the prefab name plus "(Clone)", and sent
 * messages stand in for animation events.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game played through the screens as example/ builds them.
public class GameTests
{
	start_game map;

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every one.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = 1;
	}

	void Start(int level = 0, int stock = 0)
	{
		PlayerPrefs.SetInt("level", level);
		foreach (string key in new[] { "pokrishka", "kulyaY", "shkarpY", "vizitkaY" }) PlayerPrefs.SetInt(key, stock);
		Screens.Battle();
		Frames(2);
		map = GameObject.Find("map").GetComponent<start_game>();
	}

	static void Frames(int n)
	{
		while (n-- > 0) Host.Frame(1 / 60f);
	}

	// A touch at a world point, then one frame.
	static void Tap(float x, float y)
	{
		// This inverts Camera.ScreenToWorldPoint for size 6.5 on 960×540: world (2, 3) gives x =
		// (2 / 11.56 + 1) × 480 ≈ 563 and y = (3 / 6.5 + 1) × 270 ≈ 395 pixels.
		Host.Touch((x / (6.5f * 16 / 9) + 1) * 480, (y / 6.5f + 1) * 270);
		Frames(1);
	}

	static GameObject Find(string name) { return GameObject.Find(name); }

	// A copy of a prefab that the screen holds, in the scene.
	static GameObject Make(Transform prefab, float x, float y)
	{
		return ((Transform)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity)).gameObject;
	}

	// A copy of one of start_game's walkers: 0 zombie, 1 bercut, 2 green; spawning stops.
	GameObject Walker(int i, float x, float y)
	{
		// With live_min 0, the condition live < (int)live_min never holds, so start_game adds no
		// enemies.
		map.live_min = 0;
		return Make(map.enemies[i], x, y);
	}

	static Transform Pula() { return Find("gun").GetComponent<gun>().pulya; }

	static barry_scr Bar(int row) { return Find("barikada" + row).GetComponent<barry_scr>(); }

	[Fact]
	public void LevelStartShowsStocksAndWave()
	{
		Start(2, 3);
		// For level 2, all = 10 + 5 × 2 = 20 and all_bosses = 2 / 2 = 1.
		Assert.Equal(2, map.lvl);
		Assert.Equal(20, map.all);
		Assert.Equal(1, map.all_bosses);
		foreach (string label in new[] { "New Text_pok", "New Text_kulya", "New Text_shkarp", "New Text_vizinka" })
			Assert.Equal("3", Find(label).GetComponent<TextMesh>().text);
		Assert.Equal("хвиля 1", Find("wave(Clone)").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void EnemiesComeInByWavesAndBossesLast()
	{
		Start(2);
		Assert.Equal(1, map.live);
		Vector3 p = Host.scene.Find(g => g.GetComponent<zomby_scr>() != null || g.GetComponent<bercut>() != null || g.GetComponent<green>() != null).transform.position;
		// Spawn x is the right screen edge ≈ 11.56 plus 1, and the row is a whole number from −4
		// to 4.
		Assert.True(p.x > 11.6f && p.y == (int)p.y && p.y >= -4 && p.y <= 4);
		// (int)2.2 = 2 lets live rise to 2, and 2 > vawe + 1 = 1 raises vawe to 1 with a second
		// wave banner.
		map.live_min = 2.2f;
		Frames(2);
		Assert.Equal(2, map.live);
		Assert.Equal(1, map.vawe);
		Assert.Equal("хвиля 2", Host.scene.FindLast(g => g.name == "wave(Clone)").GetComponent<TextMesh>().text);
		// With all 3 and live 2, all − live = 1 ≤ all_bosses, so the next spawn is the boss.
		map.all = 3;
		map.live_min = 3;
		Frames(2);
		Assert.NotNull(Find("putin(Clone)"));
		Assert.Equal(0, map.all_bosses);
	}

	[Fact]
	public void GunFiresTowardTapAfterReload()
	{
		Start();
		// A tap before the reload ends fires nothing.
		Tap(2, 3);
		Assert.Null(Find("pula(Clone)"));
		Frames(50);
		// A tap left of the gun at x −9 fires nothing either.
		Tap(-10, 0);
		Assert.Null(Find("pula(Clone)"));
		Tap(2, 3);
		Assert.NotNull(Find("bah(Clone)"));
		Frames(30);
		Vector3 p = Find("pula").transform.position;
		// The bullet's path from the gun at (−9, 0) has the tap's slope, 3 / 11 ≈ 0.27.
		Assert.Equal((3 - 0) / (2 + 9f), p.y / (p.x + 9), 2);
		Tap(2, -3);
		Assert.Single(Host.scene.FindAll(g => g.name == "pula(Clone)"));
	}

	[Fact]
	public void BulletFliesTenUnitsASecondUntilAWall()
	{
		Start();
		Make(Pula(), 0, 2);
		Frames(30);
		// After 30 frames (0.5 s) the bullet is at x 5, so it moves ten units a second.
		Assert.Equal(5, Find("pula").transform.position.x, 1);
		Frames(60);
		Assert.Null(Find("pula(Clone)"));
	}

	[Fact]
	public void WalkersWalkToTheBarricadeAndHitIt()
	{
		Start(0, 1);
		var zombie = Walker(0, 0, 1);
		var bercut = Walker(1, 0, 2);
		var green = Walker(2, 0, 3);
		Frames(60);
		// One second moves the zombie and green one unit left, and bercut 1.2.
		Assert.Equal(-1, zombie.transform.position.x, 1);
		Assert.Equal(-1.2f, bercut.transform.position.x, 1);
		Assert.Equal(-1, green.transform.position.x, 1);
		Frames(300);
		Assert.Equal(-4, zombie.transform.position.x, 1);
		zombie.SendMessage("barhit");
		// Row 1's barricade starts at 20, and one barhit takes one.
		Assert.Equal(19, Bar(1).life);
		// While the vizitka runs, barhit does nothing; each walker at the barricade hits it once a second.
		Tap(1.3f, 5.65f);
		foreach (var walker in new[] { zombie, bercut, green }) walker.SendMessage("barhit");
		Frames(30);
		Assert.Equal(18, Bar(1).life);
		Assert.Equal(19, Bar(2).life);
		Assert.Equal(19, Bar(3).life);
	}

	[Fact]
	public void ThirdBodyHitKillsAndDeathEventRemoves()
	{
		Start();
		int[] score = { 6, 8, 10 };
		for (int i = 0; i < 3; i++)
		{
			var walker = Walker(i, 0, 0);
			int before = map.schet;
			// At y −0.3 a bullet is inside the body box and below the head, so it is a body hit;
			// two leave the walker alive and score nothing.
			for (int hit = 0; hit < 2; hit++) { Make(Pula(), 0, -0.3f); Frames(1); }
			Assert.Equal(before, map.schet);
			Make(Pula(), 0, -0.3f);
			Frames(1);
			// The kill scores are 6 for the zombie, 8 for bercut and 10 for green.
			Assert.Equal(before + score[i], map.schet);
			Assert.Equal("death", walker.GetComponent<Animation>().playing);
			// Walker set live_min to 0, so 0.2 is what one kill adds.
			Assert.Equal(0.2f, map.live_min, 3);
			int all = map.all;
			walker.SendMessage("death");
			Frames(1);
			Assert.Equal(all - 1, map.all);
			Assert.DoesNotContain(walker, Host.scene);
		}
	}

	[Fact]
	public void HeadShotKillsAtOnce()
	{
		Start();
		// Each score is a head bonus plus the kill score from the body test.
		int[] score = { 2 + 6, 5 + 8, 5 + 10 };
		for (int i = 0; i < 3; i++)
		{
			var walker = Walker(i, 0, 0);
			int before = map.schet;
			Make(Pula(), 0, 1.1f);
			Frames(1);
			Assert.Equal(before + score[i], map.schet);
			Assert.Equal("death", walker.GetComponent<Animation>().playing);
			walker.SendMessage("death");
		}
	}

	[Fact]
	public void SpecialBulletArmsTheGunAndKillsOutright()
	{
		Start(0, 1);
		Frames(50);
		// Tapping the kulya button spends one stock and shows its frame; a second tap on the
		// button fires nothing.
		Tap(-4.49f, 5.65f);
		Assert.Equal(0, map.kulyaY);
		Assert.Equal("0", Find("New Text_kulya").GetComponent<TextMesh>().text);
		Assert.NotNull(Find("ramka_kulya(Clone)"));
		Tap(-4.49f, 5.65f);
		Assert.Null(Find("yarosh_bulet(Clone)"));
		var bercut = Walker(1, 0, 0);
		// The next tap fires the yarosh bullet and removes the frame; that bullet kills bercut
		// outright.
		Tap(0, -0.2f);
		Assert.NotNull(Find("yarosh_bulet(Clone)"));
		Assert.Null(Find("ramka_kulya(Clone)"));
		Frames(60);
		Assert.Equal(8, map.schet);
		Assert.Equal("death", bercut.GetComponent<Animation>().playing);
	}

	[Fact]
	public void BossFiresWandersAndDiesToBullets()
	{
		Start(2);
		map.live_min = 0;
		// Making the boss lowers all_bosses from 1 to 0, and the boss fires once at start; fire
		// sends a second bullet.
		var boss = Make(map.boss, 8, 2);
		var putin = boss.GetComponent<putin>();
		Frames(2);
		Assert.Equal(0, map.all_bosses);
		Assert.Single(Host.scene.FindAll(g => g.name == "pula_z(Clone)"));
		boss.SendMessage("fire");
		Frames(1);
		Assert.Equal(2, Host.scene.FindAll(g => g.name == "pula_z(Clone)").Count);
		Frames(60);
		Assert.True(boss.transform.position.x < 8 && boss.transform.position.z < 0);
		Make(Pula(), boss.transform.position.x, boss.transform.position.y);
		Frames(1);
		// A normal bullet takes 1 and the yarosh bullet takes 3, so life goes 10 → 9 → 6.
		Assert.Equal(9, putin.life);
		Make(Find("gun").GetComponent<gun>().pulyaY, boss.transform.position.x, boss.transform.position.y);
		Frames(1);
		Assert.Equal(6, putin.life);
		putin.life = 0;
		Make(Pula(), boss.transform.position.x, boss.transform.position.y);
		Frames(1);
		// At life 0 a hit scores 50 and sets the Animator's Int to 20; later hits score nothing.
		Assert.Equal(50, map.schet);
		Assert.Equal(20, boss.GetComponent<Animator>().GetInteger("Int"));
		Make(Pula(), boss.transform.position.x, boss.transform.position.y);
		Make(Find("gun").GetComponent<gun>().pulyaY, boss.transform.position.x, boss.transform.position.y);
		Frames(1);
		Assert.Equal(50, map.schet);
		int all = map.all, live = map.live;
		boss.SendMessage("death");
		Frames(1);
		Assert.Equal(all - 1, map.all);
		Assert.Equal(live - 1, map.live);
		Assert.Null(Find("putin(Clone)"));
	}

	[Fact]
	public void GreenFiresAndItsShieldDeflects()
	{
		Start();
		var green = Walker(2, 5.5f, 0);
		int frames = 0;
		while (Find("pula_z(Clone)") == null && frames++ < 3000) Frames(1);
		Assert.NotNull(Find("pula_z(Clone)"));
		Vector3 shield = Find("shield").transform.position;
		Make(Pula(), shield.x, shield.y);
		Frames(1);
		// A player bullet on the shield comes back as pula_bug, and green keeps its life of 2.
		Assert.NotNull(Find("pula_bug(Clone)"));
		Assert.Null(Find("pula(Clone)"));
		Assert.Equal(2, green.GetComponent<green>().life);
	}

	[Fact]
	public void EnemyBulletsHitBarricadesWalkersAndWalls()
	{
		Start();
		var zombie = Walker(0, 2, 0);
		var bercut = Walker(1, 5, 0);
		Walker(2, 8, 4);
		Transform pula_z = Find("muzzle").GetComponent<shot_to_kill>().pulya, pula_bug = Find("shield").GetComponent<shit>().puly_b.transform;
		Make(pula_z, -4.6f, -2);
		Make(pula_bug, -4.6f, -3);
		Make(pula_z, 2, -0.3f);
		Make(pula_z, 5, -0.3f);
		Frames(2);
		// Either enemy bullet takes one from a barricade; on the zombie pula_z plays death2, and
		// on bercut it takes one life.
		Assert.Equal(19, Bar(-2).life);
		Assert.Equal(19, Bar(-3).life);
		Assert.Equal("death2", zombie.GetComponent<Animation>().playing);
		Assert.Equal(1, bercut.GetComponent<bercut>().life);
		Assert.Null(Find("pula_z(Clone)"));
		Frames(60);
		Assert.Equal(2, zombie.transform.position.x, 3);
		Make(Find("shkarp_b").GetComponent<shkarp_scr>().Shkarp.transform, 0, -1);
		Make(pula_z, 0, -1);
		Make(pula_bug, 0, -1);
		Frames(1);
		Assert.Null(Find("pula_z(Clone)"));
		Assert.Null(Find("pula_bug(Clone)"));
		// The shkarp stops both enemy bullets and stays.
		Assert.NotNull(Find("shkarp(Clone)"));
	}

	[Fact]
	public void BarricadeRefillsAtZeroAndTheLossFollows()
	{
		Start();
		var walkers = new[] { Walker(0, 0, 0), Walker(1, 0, 2), Walker(2, 0, 3) };
		var zombie = walkers[0];
		zombie.transform.position = new Vector3(-4, 0, 0);
		Frames(1);
		for (int i = 0; i < 3; i++) zombie.SendMessage("barhit");
		Frames(1);
		// Three barhits leave life 17, which shows as the Animator's lf, and bring the buh effect.
		Assert.Equal(17, Bar(0).GetComponent<Animator>().GetInteger("lf"));
		Assert.NotNull(Find("buh(Clone)"));
		Bar(0).life = 1;
		// Two hits in one frame take it below zero.
		for (int i = 0; i < 2; i++) zombie.SendMessage("barhit");
		Frames(1);
		Assert.Equal(20, Bar(0).life);
		// dedend's Death event sets loos, and by the next frame the walkers and dedend are gone.
		Find("dedend(Clone)").SendMessage("Death");
		Assert.True(map.loos);
		Frames(1);
		foreach (var walker in walkers) Assert.DoesNotContain(walker, Host.scene);
		Assert.Null(Find("dedend(Clone)"));
		map.loos = false;
		Bar(0).life = 0;
		Frames(1);
		// At life 0 a new dedend appears, and its death_end sets loos and empties all.
		Find("dedend(Clone)").SendMessage("death_end");
		Assert.True(map.loos);
		Assert.Equal(0, map.all);
	}

	[Fact]
	public void CrateGivesOneOfItsStock()
	{
		Start();
		map.box_bool = true;
		map.box_pos = new Vector3(2, -2, 0);
		Frames(2);
		Assert.False(map.box_bool);
		var crate = Find("box(Clone)");
		int type = map.type;
		// The type comes from (int)(Random.value*4)+1.
		Assert.InRange(type, 1, 4);
		map.box_bool = true;
		map.box_pos = new Vector3(-2, 2, 0);
		Frames(2);
		// The tap hits the first crate's 3D box at (2, −2). Its stock, in the order pokrishka,
		// kulyaY, shkarpY, vizitkaY, gains one, a +1 text appears and only the second crate
		// remains.
		Tap(2, -2);
		int[] stocks = { map.pokrishka, map.kulyaY, map.shkarpY, map.vizitkaY };
		string[] labels = { "New Text_pok", "New Text_kulya", "New Text_shkarp", "New Text_vizinka" };
		Assert.Equal(1, stocks[type - 1]);
		Assert.Equal(1, stocks[0] + stocks[1] + stocks[2] + stocks[3]);
		Assert.Equal("1", Find(labels[type - 1]).GetComponent<TextMesh>().text);
		Assert.Equal("+1", Host.scene.Find(g => g.name.StartsWith("+1")).GetComponent<TextMesh>().text);
		Assert.DoesNotContain(crate, Host.scene);
		Assert.NotNull(Find("box(Clone)"));
	}

	[Fact]
	public void RepairSetsTheWeakestBarricadeBack()
	{
		Start(0, 1);
		Bar(2).life = 5;
		Bar(-1).life = 9;
		Tap(-7.4f, 5.65f);
		// Repair sets only the weakest barricade, row 2 at life 5, back to 20.
		Assert.Equal(20, Bar(2).life);
		Assert.Equal(9, Bar(-1).life);
		Assert.Equal("0", Find("New Text_pok").GetComponent<TextMesh>().text);
		Assert.NotNull(Find("stars(Clone)"));
		Tap(-7.4f, 5.65f);
		Assert.Equal(9, Bar(-1).life);
		Assert.Equal(0, map.pokrishka);
	}

	[Fact]
	public void ShkarpIsPlacedByTheNextTap()
	{
		Start(0, 1);
		Tap(-1.585f, 5.65f);
		Assert.Equal(0, map.shkarpY);
		Assert.Equal("0", Find("New Text_shkarp").GetComponent<TextMesh>().text);
		Assert.NotNull(Find("ramka_shrarp(Clone)"));
		Assert.Null(Find("shkarp(Clone)"));
		// The tap after the button places the shkarp at its point and removes the frame.
		Tap(0, 2);
		Vector3 p = Find("shkarp(Clone)").transform.position;
		Assert.Equal(0, p.x, 1);
		Assert.Equal(2, p.y, 1);
		Assert.Null(Find("ramka_shrarp(Clone)"));
		Tap(-1.585f, 5.65f);
		Tap(3, 2);
		// With no stock left, the button and the next tap make no second shkarp.
		Assert.Single(Host.scene.FindAll(g => g.name == "shkarp(Clone)"));
	}

	[Fact]
	public void VizitkaRunsUntilItsBarHasShrunk()
	{
		Start(0, 2);
		var viz = Find("vizitka_Y").GetComponent<vizitka_scr>();
		Tap(1.3f, 5.65f);
		Assert.True(viz.pusk);
		Assert.Equal(1, map.vizitkaY);
		Assert.NotNull(Find("vizit_m(Clone)"));
		Tap(1.3f, 5.65f);
		Assert.Equal(1, map.vizitkaY);
		Frames(60 * 12);
		Assert.True(viz.pusk);
		// The bar shrinks 0.5 a second over the 721 frames since the tap: 6.486848 − 0.5 × 721 /
		// 60 ≈ 0.479, so it runs out within the next 60 frames and pusk turns false.
		Assert.Equal(6.486848f - 0.5f * 721 / 60, Find("vizit_bar").transform.localScale.x, 3);
		Frames(60);
		Assert.False(viz.pusk);
		Assert.Null(Find("vizit_m(Clone)"));
	}

	[Fact]
	public void PauseStopsMovement()
	{
		Start();
		var zombie = Walker(0, 2, 0);
		Walker(2, 5.5f, 2);
		Tap(9, 5.65f);
		Frames(1);
		// Once timeScale is 0, frames move nothing and green does not fire; a second tap resumes.
		Assert.Equal(0, Time.timeScale);
		Frames(1200);
		Assert.Equal(2, zombie.transform.position.x, 1);
		Assert.Null(Find("pula_z(Clone)"));
		Tap(9, 5.65f);
		Frames(60);
		Assert.Equal(1, zombie.transform.position.x, 1);
	}

	[Fact]
	public void CountersShowEnemiesLeftOrScoreAndFinishGrows()
	{
		Start();
		map.all = 7;
		map.schet = 30;
		Frames(1);
		Assert.Equal("7", Find("text2").GetComponent<TextMesh>().text);
		map.lvl = 11;
		Frames(1);
		// text2 shows the enemies left, and on level 11 it shows the score.
		Assert.Equal("30", Find("text2").GetComponent<TextMesh>().text);
		var fnsh = Make(map.fnsh, 0, 0);
		Frames(30);
		Assert.Equal(5, fnsh.transform.localScale.x, 1);
	}

	[Fact]
	public void LevelEndSavesProgressOrStocks()
	{
		Start(3, 2);
		map.pokrishka = 5;
		map.all = 0;
		Frames(2);
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
		Assert.Equal(5, PlayerPrefs.GetInt("pokrishka"));
		Assert.NotNull(Find("text_fnsh(Clone)"));
		Start(3, 2);
		map.kulyaY = 7;
		map.live_min = 3;
		map.loos = true;
		Frames(60);
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.Equal(7, PlayerPrefs.GetInt("kulyaY"));
		// On a loss the level stays 3 but the stocks are saved; spawning needs !loos, so live
		// stays 1 despite live_min 3.
		Assert.Equal(1, map.live);
		Assert.Null(Find("text_fnsh(Clone)"));
	}

	[Fact]
	public void EndlessLevelDoesNotRunOut()
	{
		Start(11);
		var zombie = Walker(0, 0, 0);
		zombie.SendMessage("death");
		Frames(1);
		// Level 11 starts all at int.MaxValue, so one death leaves it far from 0 and no finish
		// appears.
		Assert.True(map.all > 1000);
		Assert.Null(Find("text_fnsh(Clone)"));
	}

	[Fact]
	public void EffectsLeaveOnTheirEvents()
	{
		Start(0, 1);
		Frames(50);
		Tap(0, 0);
		Tap(-7.4f, 5.65f);
		Bar(0).life = 10;
		Frames(1);
		foreach (string[] e in new[] { new[] { "bah(Clone)", "Destr" }, new[] { "buh(Clone)", "Death" }, new[] { "star", "death" }, new[] { "wave(Clone)", "DestroyIT" } })
		{
			// Each effect leaves on its own event, and the stars parent goes with its star.
			Find(e[0]).SendMessage(e[1]);
			Frames(1);
			Assert.Null(Find(e[0]));
		}
		Assert.Null(Find("stars(Clone)"));
	}

	[Fact]
	public void PlayGamesClientFactoryGivesDummyInEditor()
	{
		Application.isEditor = true;
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		Application.isEditor = false;
		// In the editor the factory gives DummyClient, otherwise AndroidClient.
		Assert.IsType<GooglePlayGames.Android.AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
	}

	[Fact]
	public void MapHidesPassedLevelsAndShowsTyres()
	{
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetInt("pokrishka", 4);
		Screens.Map();
		Frames(1);
		// Level 3 hides markers 0 to 2 with a zero x scale and leaves marker 3 shown.
		Assert.Equal(0, Find("pes2").transform.localScale.x);
		Assert.Equal(1, Find("pes3").transform.localScale.x);
		Assert.Equal("4", Find("text").GetComponent<TextMesh>().text);
		Frames(59);
		// juk rises from y −6 to about −1 in one second and is gone within 150 frames.
		Assert.Equal(-1, Find("juk").transform.position.y, 1);
		Frames(90);
		Assert.Null(Find("juk"));
	}
}
