using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One short test a job of the battle screen, through the screen as example/ builds it.
public class Battle
{
	start_game map;

	public Battle()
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
		map.live_min = 0;
		return Make(map.enemies[i], x, y);
	}

	static Transform Pula() { return Find("gun").GetComponent<gun>().pulya; }

	static barry_scr Bar(int row) { return Find("barikada" + row).GetComponent<barry_scr>(); }

	[Fact]
	public void LevelStartShowsStocksAndWave()
	{
		Start(2, 3);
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
		Assert.True(p.x > 11.6f && p.y == (int)p.y && p.y >= -4 && p.y <= 4);
		map.live_min = 2.2f;
		Frames(2);
		Assert.Equal(2, map.live);
		Assert.Equal(1, map.vawe);
		Assert.Equal("хвиля 2", Host.scene.FindLast(g => g.name == "wave(Clone)").GetComponent<TextMesh>().text);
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
		Tap(2, 3);
		Assert.Null(Find("pula(Clone)"));
		Frames(50);
		Tap(-10, 0);
		Assert.Null(Find("pula(Clone)"));
		Tap(2, 3);
		Assert.NotNull(Find("bah(Clone)"));
		Frames(30);
		Vector3 p = Find("pula").transform.position;
		Assert.Equal((3 - 0) / (2 + 9f), p.y / (p.x + 9), 2);
		Tap(2, -3);
		Assert.Single(Host.scene.FindAll(g => g.name == "pula(Clone)"));
	}

	[Fact]
	public void BulletFliesTenUnitsASecondUntilAWall()
	{
		Start();
		var bullet = Make(Pula(), 0, 2);
		Frames(30);
		Assert.Equal(5, Find("pula").transform.position.x, 1);
		Frames(60);
		Assert.Null(Find("pula(Clone)"));
	}

	[Fact]
	public void WalkersWalkToTheBarricadeAndHitIt()
	{
		Start();
		var zombie = Walker(0, 0, 1);
		var bercut = Walker(1, 0, 2);
		var green = Walker(2, 0, 3);
		Frames(60);
		Assert.Equal(-1, zombie.transform.position.x, 1);
		Assert.Equal(-1.2f, bercut.transform.position.x, 1);
		Assert.Equal(-1, green.transform.position.x, 1);
		Frames(300);
		Assert.Equal(-4, zombie.transform.position.x, 1);
		zombie.SendMessage("barhit");
		Assert.Equal(19, Bar(1).life);
		Find("vizitka_Y").GetComponent<vixitka_scr>().pusk = true;
		bercut.SendMessage("barhit");
		Assert.Equal(20, Bar(2).life);
	}
}
