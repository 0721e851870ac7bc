/*
 * Builds the battle and map screens in code: each starts with Host.Reset, then creates objects
 * through Obj, adds components and fills the public fields that the scripts read. Objects meant to
 * be copied are passed to Host.Prefab, and Obj hands any child of such an object to Host.Prefab
 * too, so a prefab's children must be made after the parent is marked. Battle wires those prefabs
 * into start_game, the gun, the walkers and the stock buttons. Map builds twelve level markers, a
 * label and a juk.
 */
using UnityEngine;

// The two screens, made as the Unity scenes would make them: objects, components, public fields set
// as in the inspector, prefabs kept out of the scene. Art and sound are blank placeholders.
public static class Screens
{
	static GameObject Obj(string name, float x, float y, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		// The test is whether the parent is in Host.scene: a child of a marked prefab is marked
		// too, while a child of a scene object, like the gun's barrel, stays in the scene.
		if (parent != null && !Host.scene.Contains(parent.gameObject)) Host.Prefab(go);
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		Host.Prefab(go);
		return go;
	}

	/// <summary>
	/// Size 6.5 is the half height in world units; on the 960×540 screen the half width is 6.5 ×
	/// 16/9 ≈ 11.56, so start_game's spawn x is about 12.56.
	/// </summary>
	static GameObject Camera(float size)
	{
		var cam = Obj("Main Camera", 0, 0);
		// At z −10 the camera sits in front of the z = 0 plane, so rays from taps start at z −10
		// and run along +z into the 3D boxes.
		cam.transform.localPosition = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = size;
		return cam;
	}

	static TextMesh Text(string name, float x, float y)
	{
		return Obj(name, x, y).AddComponent<TextMesh>();
	}

	// A bullet: a parent with a child collider of that name, which pula moves; enemy ones fly left.
	static Transform Bullet(string name, float way)
	{
		var bullet = Prefab(Obj(name, 0, 0));
		var child = Obj(name, 0, 0, bullet.transform);
		// Flipping by x scale keeps the collider size, because the 2D shapes use the absolute
		// scale.
		child.transform.localScale = new Vector3(way, 1, 1);
		child.AddComponent<pula>();
		child.AddComponent<CircleCollider2D>().radius = 0.08f;
		return bullet.transform;
	}

	static GameObject Effect<T>(string name) where T : MonoBehaviour, new()
	{
		var go = Prefab(Obj(name, 0, 0));
		go.AddComponent<T>();
		return go;
	}

	static GameObject Button(string name, float x)
	{
		var go = Obj(name, x, 5.65f);
		// A 3D box, because taps are found with Physics.Raycast; every button sits on the row y =
		// 5.65.
		go.AddComponent<BoxCollider>().size = new Vector3(1.2f, 1, 1);
		return go;
	}

	// A walker: a body with its collider, its sound and animation, and a head child, which it returns.
	static GameObject Walker<T, H>(string name) where T : MonoBehaviour, new() where H : MonoBehaviour, new()
	{
		var body = Prefab(Obj(name, 0, 0));
		body.AddComponent<Animation>();
		body.AddComponent<AudioSource>();
		body.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.2f);
		body.AddComponent<T>();
		// The head box spans y 0.8 to 1.4 and the 0.8×1.2 body spans −0.6 to 0.6, so a bullet at
		// one point hits one or the other.
		var head = Obj("head", 0, 1.1f, body.transform);
		head.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
		head.AddComponent<H>();
		return head;
	}

	public static void Battle()
	{
		Host.Reset();
		Camera(6.5f);
		// Player bullets keep x scale 1 and enemy ones get −1; pula_bug is what the shield turns a
		// player bullet into.
		Transform pula = Bullet("pula", 1), yarosh = Bullet("yarosh_bulet", 1), pula_z = Bullet("pula_z", -1), pula_bug = Bullet("pula_bug", -1);
		Transform bah = Effect<bah_scr>("bah").transform, buh = Effect<buh_distr>("buh").transform;
		var stars = Prefab(Obj("stars", 0, 0));
		Obj("star", 0, 0, stars.transform).AddComponent<stars_distr>();
		var blood = Prefab(Obj("blood", 0, 0));
		var wave = Effect<Wave_scr>("wave");
		wave.AddComponent<TextMesh>();
		var fnsh = Effect<text_fnsh>("text_fnsh");
		var dedend = Effect<dedend_scr>("dedend");
		dedend.AddComponent<dead_end>();

		// The crate: a parent whose child holds box_scr and a 3D box collider, and its +1 texts.
		var box = Prefab(Obj("box", 0, 0));
		var inner = Obj("box_in", 0, 0, box.transform);
		inner.AddComponent<BoxCollider>();
		var box_scr = inner.AddComponent<box_scr>();
		box_scr.text_kol = Plus("+1_pok");
		box_scr.text_kul = Plus("+1_kulya");
		box_scr.text_shkarp = Plus("+1_shkarp");
		box_scr.text_vizit = Plus("+1_vizinka");

		var zombie_head = Walker<zomby_scr, head_shot>("zombie");
		var zombie = zombie_head.transform.parent.gameObject;
		zombie.GetComponent<zomby_scr>().life = 2;
		zombie.GetComponent<zomby_scr>().head = zombie_head;
		zombie_head.GetComponent<head_shot>().par = zombie;
		zombie_head.GetComponent<head_shot>().blood = blood;

		var bercut_head = Walker<bercut, bercut_head_shot>("bercut");
		var bercut = bercut_head.transform.parent.gameObject;
		bercut.GetComponent<bercut>().head = bercut_head;
		bercut_head.GetComponent<bercut_head_shot>().par = bercut;
		bercut_head.GetComponent<bercut_head_shot>().blood = blood;

		var green_head = Walker<green, headshot_z>("green");
		var green = green_head.transform.parent.gameObject;
		green.GetComponent<green>().head = green_head;
		green_head.GetComponent<headshot_z>().blood = blood;
		var shot = Muzzle(green).AddComponent<shot_to_kill>();
		shot.pulya = pula_z;
		shot.bah = bah;
		var shield = Obj("shield", -0.6f, -0.3f, green.transform);
		shield.AddComponent<AudioSource>();
		shield.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.5f);
		shield.AddComponent<shit>().par = green;
		shield.GetComponent<shit>().puly_b = pula_bug.gameObject;

		var boss = Prefab(Obj("putin", 0, 0));
		boss.AddComponent<Animator>();
		boss.AddComponent<AudioSource>();
		boss.AddComponent<BoxCollider2D>().size = new Vector2(1, 1.6f);
		var putin = boss.AddComponent<putin>();
		putin.life = 10;
		putin.box_x = box.transform;
		var fire = Muzzle(boss).AddComponent<putin_fire>();
		fire.pulya = pula_z;
		fire.bah = bah;

		var wal = Prefab(Obj("shkarp", 0, 0));
		wal.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 1);
		wal.AddComponent<yarosh_wal_scr>();

		var map = Obj("map", 0, 0).AddComponent<start_game>();
		// The order matters: the tests pick 0 zombie, 1 bercut, 2 green, while start_game picks
		// one at random for each spawn.
		map.enemies = new Transform[] { zombie.transform, bercut.transform, green.transform };
		map.boss = boss.transform;
		map.box = box.transform;
		map.wave = wave.transform;
		map.fnsh = fnsh.transform;

		// The four stock labels must exist before the buttons below look them up with
		// GameObject.Find and before start_game's Start writes the saved stocks into them; each x
		// matches its button's column.
		Text("New Text_pok", -7.4f, 4.9f);
		Text("New Text_kulya", -4.49f, 4.9f);
		Text("New Text_shkarp", -1.585f, 4.9f);
		Text("New Text_vizinka", 1.3f, 4.9f);
		Text("text2", 6, 5.65f).gameObject.AddComponent<text2>();

		var pause = Button("puse_m", 9);
		pause.AddComponent<Animation>();
		pause.AddComponent<pause_scr>();

		// The gun in the left sixth, its barrel turned so that a bullet leaves toward the tap.
		var reload = Obj("reload", -9, 0).AddComponent<reload>();
		var gun = Obj("gun", -9, 0);
		gun.AddComponent<AudioSource>();
		var stvol = Obj("stvol", 0, 0, gun.transform).transform;
		stvol.localPosition = new Vector3(0, 0, 1);
		stvol.localRotation = Quaternion.Euler(0, -90, 0);
		var gun_scr = gun.AddComponent<gun>();
		gun_scr.pulya = pula;
		gun_scr.pulyaY = yarosh;
		gun_scr.bah = bah;
		gun_scr.oop = reload.gameObject;

		var viz = Button("vizitka_Y", 1.3f).AddComponent<vizitka_scr>();
		viz.obj = Prefab(Obj("vizit_m", 0, 0)).transform;
		viz.itt = GameObject.Find("New Text_vizinka");
		viz.itt2 = Obj("vizit_bar", 1.3f, 5.2f);

		var repair = Button("pokrishka", -7.4f).AddComponent<pokrish_scr>();
		repair.stars = stars.transform;
		repair.itt = GameObject.Find("New Text_pok");

		var kulya = Button("kulya", -4.49f).AddComponent<kulya_YAR>();
		kulya.itt = GameObject.Find("New Text_kulya");
		kulya.spher = gun;
		kulya.Ramka = Prefab(Obj("ramka_kulya", 0, 0));

		var shkarp = Button("shkarp_b", -1.585f).AddComponent<shkarp_scr>();
		shkarp.itt = GameObject.Find("New Text_shkarp");
		shkarp.Ramka = Prefab(Obj("ramka_shrarp", 0, 0));
		shkarp.Shkarp = wal;

		// Nine barricades at x −4.6 on rows −4 to 4, named barikada-4 to barikada4, one for each
		// row that start_game spawns on with (int)(Random.value*9)−4.
		for (int i = -4; i < 5; i++)
		{
			var bar = Obj("barikada" + i, -4.6f, i);
			bar.AddComponent<Animator>();
			bar.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);
			var scr = bar.AddComponent<barry_scr>();
			scr.dedend = dedend.transform;
			scr.buh = buh;
		}

		// Walls past each edge of the screen.
		Wall(-13.5f, 0, 1, 30);
		Wall(15, 0, 1, 30);
		Wall(0.75f, 8, 27, 1);
		Wall(0.75f, -8, 27, 1);
	}

	static GameObject Plus(string name)
	{
		var go = Prefab(Obj(name, 0, 0));
		go.AddComponent<TextMesh>().text = "+1";
		return go;
	}

	// A muzzle two levels down: the body, its gun, the muzzle.
	static GameObject Muzzle(GameObject body)
	{
		var muzzle = Obj("muzzle", -0.3f, 0, Obj("gun", -0.5f, 0.2f, body.transform).transform);
		muzzle.AddComponent<AudioSource>();
		return muzzle;
	}

	static void Wall(float x, float y, float w, float h)
	{
		var wall = Obj("stenka", x, y);
		wall.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
		wall.AddComponent<stenka>();
	}

	public static void Map()
	{
		Host.Reset();
		Camera(6.5f);
		// Markers pes0 to pes11 step 1.8 along x from −10 to 9.8, and (i % 2) * 2 − 1 puts even
		// ones on row −1 and odd ones on row 1; numb is the index.
		for (int i = 0; i < 12; i++) Obj("pes" + i, -10 + i * 1.8f, (i % 2) * 2 - 1).AddComponent<map_pes>().numb = i;
		var text = Obj("text", -9, 5.5f);
		text.AddComponent<TextMesh>();
		text.AddComponent<text>();
		Obj("juk", 0, -6).AddComponent<juk>();
	}
}
