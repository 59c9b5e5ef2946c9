// The scenes as their scene files would hold them, built with the game's own scripts and blank
// placeholder art: empty meshes, materials and clips with names.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene out of plain GameObjects and AddComponent, setting every component's fields by
/// hand. Build is the entry point, and the other members are helpers that it calls in a fixed
/// order.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The monster prefab that the start's "monster" command hands to GameManager.SetMonster.
	/// </summary>
	public static GameObject monster;

	/// <summary>
	/// Build never calls this, so neither scene index creates the combo. The caller decides when to
	/// make it and gets back whatever Engine.Prefab returns for the new object.
	/// </summary>
	public static GameObject SdkCombo() {
		GameObject combo = Make("SDKCombo");
		combo.AddComponent<SDKCombo>();
		return Engine.Prefab(combo);
	}

	/// <summary>
	/// Only index 1 gives the Example scene; 0 and every other value, negatives included, build the
	/// game scene.
	/// </summary>
	public static void Build(int index) {
		if (index == 1) {
			Make("Example").AddComponent<Example>();
		} else {
			Game();
		}
	}

	/// <summary>
	/// GameManager is created first because most later objects are stored in its fields. Each call
	/// also replaces the static monster, so that field refers to the monster of the last game scene
	/// built.
	/// </summary>
	static void Game() {
		GameManager gm = Make("GameManager").AddComponent<GameManager>();

		GameObject fade = Make("BlackFade");
		// The fade's spiteBg is the SpriteRenderer on its Background child, so that child is made
		// first, in the same expression.
		fade.AddComponent<BlackFade>().spiteBg = Make("Background", fade.transform).AddComponent<SpriteRenderer>();
		gm.mBlackFade = Engine.Prefab(fade);

		ChainBall ball = Make("ChainBall").AddComponent<ChainBall>();
		Engine.Prefab(ball.gameObject);
		// Car 001 starts unlocked and 002 locked. Both get the same ChainBall, so the two cars
		// share one ball reference.
		gm.mPlayerPrefabs = new List<GameManager.PlayerData> { Car("001", true, ball), Car("002", false, ball) };

		// Panel leaves each panel inactive, so none of them shows until something activates it.
		gm.menuPanel = Panel<MenuPanel>("MenuPanel");
		GamePanel game = gm.gamePanel = Panel<GamePanel>("GamePanel");
		game.scoreLabel = Make("Score", game.transform).AddComponent<UILabel>();
		game.bloodBar = Make("Blood", game.transform).AddComponent<UISlider>();
		game.powerBar = Make("Power", game.transform).AddComponent<UISlider>();
		EndPanel end = gm.endPanel = Panel<EndPanel>("EndPanel");
		end.scoreLabel = Make("Score", end.transform).AddComponent<UILabel>();
		end.bestLabel = Make("Best", end.transform).AddComponent<UILabel>();
		gm.characterPanel = Panel<CharacterPanel>("CharacterPanel");
		// The ids match the two cars. Each Character gets its own material named car plus its id
		// and a shader named Black, and sits under the character panel, so it is only active in
		// the scene while that panel is.
		foreach (string id in new[] { "001", "002" }) {
			Character c = Make("Character" + id, gm.characterPanel.transform).AddComponent<Character>();
			c.id = id;
			c.charMesh = c.gameObject.AddComponent<MeshRenderer>();
			c.charMesh.material = new Material { name = "car" + id };
			c.shaderBlack = new Shader { name = "Black" };
		}
		// Each button carries a message name for the GameManager's object, passed exactly as
		// written, ResortProduct included.
		Button("Restart", end.transform, gm.gameObject, "GameReset");
		Button("Video", end.transform, gm.gameObject, "PlayVideoAd");
		Button("Leaderboard", gm.menuPanel.transform, gm.gameObject, "ShowLeaderboards");
		Button("Rate", gm.menuPanel.transform, gm.gameObject, "RateGame");
		Button("Restore", gm.menuPanel.transform, gm.gameObject, "ResortProduct");

		// The coin label is a child of Coin, so the TweenScale can be reached through the label's
		// parent.
		GameObject coin = Make("Coin");
		coin.AddComponent<TweenScale>();
		gm.coinLabel = Make("CoinLabel", coin.transform).AddComponent<UILabel>();
		gm.menuMusic = Make("MenuMusic");
		// The menu music object starts inactive.
		gm.menuMusic.SetActive(false);
		gm.alertSound = Make("AlertSound");

		GameObject sounds = Make("SoundManager");
		// The AudioSource is added before SoundManager, so it is already on the object when the
		// manager is added; the music object below follows the same order.
		sounds.AddComponent<AudioSource>();
		SoundManager sm = sounds.AddComponent<SoundManager>();
		sm.pickUpCoinSound = Clip("pickUpCoin");
		sm.pickUpHealthSound = Clip("pickUpHealth");
		sm.pickUpPowerSound = Clip("pickUpPower");
		sm.uiGachaResultSound = Clip("uiGachaResult");
		sm.uiOpenGiftSound = Clip("uiOpenGift");
		sm.uiGetWingSound = Clip("uiGetWing");
		sm.playerDieSound = Clip("playerDie");
		sm.uiButtonWrongSound = Clip("uiButtonWrong");
		// Each array field gets exactly one clip.
		sm.enemyDieSound = new[] { Clip("enemyDie") };
		sm.buttonSound = new[] { Clip("button") };
		sm.bannerSound = new[] { Clip("banner") };
		sm.scrollTapSound = new[] { Clip("scrollTap") };
		GameObject music = Make("MusicManager");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicManager>();

		PlaneManager pm = Make("PlaneManager").AddComponent<PlaneManager>();
		// Only the river tile receives the ExplosionWater prefab; Tile treats null as no river.
		GameObject water = Engine.Prefab(Make("ExplosionWater"));
		// Index 0 is the plain tile and index 1 the river tile.
		pm.mPlanes = new List<GameObject> { Tile("Plane", null), Tile("PlaneRiver", water) };
		// This lays a 3 by 3 grid of plain tiles centred on the origin. With a size of 30, the
		// centres lie at -30, 0 and 30 on both x and z.
		for (int x = -1; x <= 1; x++) {
			for (int z = -1; z <= 1; z++) {
				Object.Instantiate(pm.mPlanes[0], new Vector3(x * pm.size, 0f, z * pm.size), Quaternion.identity);
			}
		}

		CamRoot cam = Make("CamRoot").AddComponent<CamRoot>();
		cam.mCamera = Make("Camera", cam.transform).transform;
		cam.mCamera.gameObject.AddComponent<CamShake>();
		Make("UmengManager").AddComponent<UmengManager>();

		// The monster gets a radius 1 collider and the Monster tag, and stays in the static field
		// for the start's monster command.
		monster = Make("Monster", null, 1f);
		monster.tag = "Monster";
		Monster mon = monster.AddComponent<Monster>();
		mon.blood = Engine.Prefab(Make("Blood"));
		mon.speed = 20f;
		Engine.Prefab(monster);
	}

	/// <summary>
	/// A car prefab: tagged "Player", a Rigidbody and collider, a hook child with a Rigidbody for the
	/// chain ball and an inactive broken effect.
	/// </summary>
	static GameManager.PlayerData Car(string id, bool unlocked, ChainBall ball) {
		// A radius of 1 gives the car a collider. The Hook child below sits 2 units behind the car
		// along local z.
		GameObject car = Make("Car" + id, null, 1f);
		car.tag = "Player";
		car.AddComponent<Rigidbody>();
		GameObject hook = Make("Hook", car.transform);
		hook.transform.localPosition = new Vector3(0f, 0f, -2f);
		GameObject broken = Make("BrokenEffect", car.transform);
		broken.SetActive(false);
		PlayerCtrl ctrl = car.AddComponent<PlayerCtrl>();
		ctrl.mChainBall = ball;
		// PlayerCtrl gets the hook's own Rigidbody as mChainHook, not the car's.
		ctrl.mChainHook = hook.AddComponent<Rigidbody>();
		ctrl.mBrokenEffect = broken;
		Engine.Prefab(car);
		return new GameManager.PlayerData { id = id, prefab = ctrl, unlocked = unlocked };
	}

	/// <summary>
	/// A tile prefab with a material and a building for each style and coin, health and power
	/// pickups as mines; with water, a river off the middle of the tile.
	/// </summary>
	static GameObject Tile(string name, GameObject water) {
		GameObject tile = Make(name);
		PlaneCtrl pc = tile.AddComponent<PlaneCtrl>();
		pc.meshRenderer = tile.AddComponent<MeshRenderer>();
		pc.materialDesert = new Material { name = "desert" };
		pc.materialGrass = new Material { name = "grass" };
		pc.materialDark = new Material { name = "dark" };
		pc.mBuildingItemDesert = new List<GameObject> { Engine.Prefab(Make("BuildingDesert")) };
		pc.mBuildingItemGrass = new List<GameObject> { Engine.Prefab(Make("BuildingGrass")) };
		pc.mBuildingItemDark = new List<GameObject> { Engine.Prefab(Make("BuildingDark")) };

		// Pickups get radius 0.5 colliders and no parent. The mine list below runs coin, health,
		// power, so index 1 is health and index 2 is power.
		GameObject coin = Make("CoinPickup", null, 0.5f);
		coin.AddComponent<Coin>();
		GameObject health = Make("HealthPickup", null, 0.5f);
		Health h = health.AddComponent<Health>();
		h.meshFilter = health.AddComponent<MeshFilter>();
		h.healthSmall = new Mesh { name = "healthSmall" };
		h.healthBig = new Mesh { name = "healthBig" };
		GameObject power = Make("PowerPickup", null, 0.5f);
		Power p = power.AddComponent<Power>();
		p.meshFilter = power.AddComponent<MeshFilter>();
		p.powerMeshs = new List<Mesh> { new Mesh { name = "power" } };
		pc.mMineItem = new List<GameObject> { Engine.Prefab(coin), Engine.Prefab(health), Engine.Prefab(power) };

		if (water != null) {
			// The River child has a radius 5 collider placed 10 units along x from the tile
			// centre. A tile placed 10 units to the left of a point therefore puts the river on
			// that point.
			GameObject river = Make("River", tile.transform, 5f);
			river.transform.localPosition = new Vector3(10f, 0f, 0f);
			river.AddComponent<PlaneRiver>().explosionWater = water;
		}
		return Engine.Prefab(tile);
	}

	static T Panel<T>(string name) where T : MonoBehaviour {
		GameObject panel = Make(name);
		panel.SetActive(false);
		return panel.AddComponent<T>();
	}

	static void Button(string name, Transform parent, GameObject target, string message) {
		ButtonOnClick button = Make(name, parent).AddComponent<ButtonOnClick>();
		button.target = target;
		button.message = message;
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	/// <summary>
	/// A collider is added only when radius is above zero, and a null parent leaves the object at
	/// the root.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float radius = 0f) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		if (radius > 0f) {
			go.AddComponent<Collider>().radius = radius;
		}
		return go;
	}
}
