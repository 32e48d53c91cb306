/*
 * Builds Dress_Script's object graph for fifteen pieces indexed by k, and that index is shared by
 * Pieces, VariantNames, Host, Column and every per-piece array. Many fields are set by name
 * through Set, with names composed from the piece names, so a piece name must match the field
 * names on Dress_Script and SimpleDrag_Dressup_Krishna. Each piece gets a place on Krishna, a
 * dress object and its variant buttons. Every drag component then receives the shared places and
 * every piece's renderers. Sprite_Curve gets the dress object and its five waypoints at the end.
 */
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;

/// "ArjunaDressup": ten drawers with their doors and GAF clips, ten item icons (uGUI: `send Dress
/// fluteSelection` and the like), fifteen dress objects holding the pieces' variants (five, six
/// for flutes and malas) with SimpleDrag_Dressup_Krishna, Krishna with a place for each piece, the
/// rising clips, CamMovement, the purchase pop-up, the store check, and Sprite_Curve's dress and
/// waypoints.
public static class DressupScene
{
	/// <summary>
	/// The order defines k: 0 flute, 11 mala, and so on; Host and Column are read with the same
	/// index.
	/// </summary>
	public static readonly string[] Pieces = { "flute", "kireedam", "bangles_left_hand", "bangles_right_hand", "left_leg", "right_leg", "left_wrist", "right_wrist", "belt", "left_ear", "right_ear", "mala", "poomala", "shawl", "pijama" };
	static readonly string[] VariantNames = { "_Flute", "_Kireedam", "_Bangles-Left", "_Bangles-Right", "_Left-Leg", "_Right-Leg", "_Left-Wrist", "_Right-Wrist", "_Belt", "_Left-Ear", "_Right-Ear", "Thilakam", "_Poomala", "_Shawl", "_Pijama" };

	/// The dress object each piece's variants lie under, and their column there: Dress_Script shows
	/// the bangles and both wrists with dress object 2, both anklets with 4 and both ears with 9.
	static readonly int[] Host = { 0, 1, 2, 2, 4, 4, 2, 2, 8, 9, 9, 11, 12, 13, 14 };
	/// <summary>
	/// Column c puts a piece's variants at x -1.1*c under their host: right_wrist (k 7) shares
	/// dress object 2 at x -3.3.
	/// </summary>
	static readonly int[] Column = { 0, 0, 0, 1, 0, 1, 2, 3, 0, 0, 1, 0, 0, 0, 0 };

	/// <summary>
	/// Mala (k 11) gives "Thilakam"+j; other pieces give "0"+j+suffix, e.g. VariantName(0,3) is
	/// "03_Flute".
	/// </summary>
	public static string VariantName(int piece, int j) { return piece == 11 ? "Thilakam" + j : "0" + j + VariantNames[piece]; }

	/// Krishna's place for piece k, and the dress object's place.
	public static Vector3 Place(int k) { return new Vector3(-3.5f + (k % 3) * 1.5f, 3 - (k / 3) * 1.3f, 0); }

	/// <summary>
	/// GetField(string) finds only public fields; a missing name makes it return null and SetValue
	/// then throws NullReferenceException.
	/// </summary>
	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }
	static GameObject[] Objs(string name, int n, float y, bool active)
	{
		GameObject[] list = new GameObject[n];
		// Places n objects at x -6 + 1.33*i, named name1..nameN, with the given active state.
		for (int i = 0; i < n; i++) { list[i] = Make.Obj(name + (i + 1), -6 + i * 1.33f, y); list[i].SetActive(active); }
		return list;
	}

	public static void Build()
	{
		Make.Camera();
		Make.Obj("StoreCheck").AddComponent<inappInitializeAndVerify>();
		Make.Obj("LeanTouch").AddComponent<Lean.LeanTouch>();
		CamMovement cam = Make.Obj("CamMovement").AddComponent<CamMovement>();
		GameObject main = Make.Obj("Dress");
		Dress_Script d = main.AddComponent<Dress_Script>();
		d.scriptCamMovement = cam;
		d.aSourceClick = Make.Source(Make.Obj("DressAudio"));
		foreach (string clip in new[] { "_click", "_objectSelection", "_objectPlacing", "_objectRePlacing", "_openDrawer", "_objectIconEnable", "_objectRising" })
			Set(d, clip, Make.Clip(clip.TrimStart('_'), 0.3f));
		foreach (string scale in new[] { "kammal", "kireedam", "belt", "padasaram", "vala", "pijama", "thilakam", "poomala", "flute", "shawl" })
			Set(d, scale + "SelectionScale", 1.2f);
		d.inAppPopUpGO = Make.Obj("InAppPopUp");
		d.inAppPopUpGO.SetActive(false);
		d.blueShawlGObj = Make.Obj("BlueShawl");
		d.p_gameobject_shawl_back = new[] { Make.Obj("ShawlBack") };
		d.p_int_break_dress_objects = new int[15];

		// Drawers use the same spacing as Objs, so DoorN lies on DrawerN.
		for (int i = 0; i < 10; i++) Make.Button("Drawer" + (i + 1), -6 + i * 1.33f, -4.2f, 1.2f, 1);
		d.p_gameobject_close_door = Objs("Door", 10, -4.2f, true);
		foreach (GameObject door in d.p_gameobject_close_door) Make.Sprite(door, door.name);
		d.p_gameobject_swf = Objs("DrawerClipA", 10, -4.2f, false);
		d.p_gameobject_swf_set2 = Objs("DrawerClipB", 10, -4.2f, false);
		d.p_gameobject_swf_set3 = Objs("DrawerClipC", 10, -4.2f, false);
		d.p_gameobject_swf_rising = Objs("Rising", 10, 0, false);
		// Each rising object's controller gets the movie clip added to that same object.
		foreach (GameObject rising in d.p_gameobject_swf_rising) rising.AddComponent<GAFanimCtrl>()._clip = rising.AddComponent<GAFMovieClip>();
		d.p_int_left_burrow_break = new int[10];
		d.p_bool_enable_krishana_objects = new bool[10];
		System.Collections.Generic.List<GameObject> locks = new System.Collections.Generic.List<GameObject>();
		d.iconsForSelection = new Image[10];
		d.iconDisabledSprite = new Sprite[10];
		d.iconEnabledSprite = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			d.iconsForSelection[i] = Make.Obj("Icon" + (i + 1)).AddComponent<Image>();
			// Each icon has a lock as its child.
			locks.Add(Make.Obj("IconLock" + (i + 1), 0, 0, d.iconsForSelection[i].gameObject));
			d.iconDisabledSprite[i] = Sprite.Create("IconOff" + (i + 1));
			d.iconEnabledSprite[i] = Sprite.Create("IconOn" + (i + 1));
		}

		GameObject krishna = Make.Obj("Krishna");
		d.p_sprite_dress_up_objects_krishana = Sprite.Create("KrishnaDefault");
		d.p_spriterenderer_dress_up_objects_krishana = new SpriteRenderer[15];
		d.p_gameobject_dress_object = new GameObject[15];
		d.p_transform_dress_object = new Transform[15];
		d.p_transform_dress_object_first_postion = new Transform[15];
		d.p_transform_dress_object_final = new Transform[15];
		SpriteRenderer[] places = new SpriteRenderer[15];
		SimpleDrag_Dressup_Krishna[][] drags = new SimpleDrag_Dressup_Krishna[15][];
		SpriteRenderer[][] pieceRenderers = new SpriteRenderer[15][];
		System.Collections.Generic.List<Collider> colliders = new System.Collections.Generic.List<Collider>();
		for (int k = 0; k < 15; k++)
		{
			string piece = Pieces[k];
			places[k] = Make.Sprite(Make.Button("KrishnaPlace_" + piece, Place(k).x, Place(k).y, 1, 1, krishna), "Place_" + piece);
			d.p_spriterenderer_dress_up_objects_krishana[k] = Make.Sprite(Make.Obj("KrishnaWears_" + piece, Place(k).x, Place(k).y, krishna), "KrishnaDefault");
			// Fills the field named piece+"GObj", e.g. "fluteGObj", with an object at Krishna's
			// place for that piece.
			Set(d, piece + "GObj", Make.Obj("Krishna_" + piece, Place(k).x, Place(k).y));
			GameObject dress = d.p_gameobject_dress_object[k] = Make.Obj("DressObject_" + piece, 4, 0);
			d.p_transform_dress_object[k] = dress.transform;
			// The first and final position fields share one transform.
			d.p_transform_dress_object_first_postion[k] = d.p_transform_dress_object_final[k] = Make.Obj("DressObjectPlace_" + piece, 4, 0).transform;
			// Flute and mala (k 0 and 11) have six variants; every other piece has five.
			int n = k == 0 || k == 11 ? 6 : 5;
			GameObject[] variants = new GameObject[n];
			Transform[] transforms = new Transform[n];
			SpriteRenderer[] renderers = new SpriteRenderer[n];
			drags[k] = new SimpleDrag_Dressup_Krishna[n];
			for (int j = 0; j < n; j++)
			{
				string name = VariantName(k, j + 1);
				// Variant j of left_wrist (k 6) lies under DressObject_bangles_left_hand at x
				// -2.2, y 3.5 - 1.2j - 0.06; the 0.01*k shift keeps pieces sharing a host apart.
				variants[j] = Make.Button(name, -1.1f * Column[k], 3.5f - 1.2f * j - 0.01f * k, 1, 1, d.p_gameobject_dress_object[Host[k]]);
				transforms[j] = variants[j].transform;
				renderers[j] = Make.Sprite(variants[j], name);
				renderers[j].sortingOrder = 5;
				// Colliders are collected in k, then j order.
				colliders.Add(variants[j].GetComponent<Collider>());
				drags[k][j] = variants[j].AddComponent<SimpleDrag_Dressup_Krishna>();
			}
			// Composed names such as "p_gameobject_flute" and "p_transform_dress_flute" receive
			// the variant arrays.
			Set(d, "p_gameobject_" + piece, variants);
			Set(d, "p_transform_dress_" + piece, transforms);
			Set(d, "p_vector_dress_" + piece, new Vector3[n]);
			Set(d, "p_vector_dress_" + piece + "_scale", new Vector3[n]);
			Set(d, "p_quaternion_dress_" + piece + "_rotation", new Quaternion[n]);
			pieceRenderers[k] = renderers;
		}
		d.p_collider_arjuna_objects = colliders.ToArray();
		d.locks = locks.ToArray();
		foreach (SimpleDrag_Dressup_Krishna[] group in drags)
			foreach (SimpleDrag_Dressup_Krishna drag in group)
			{
				drag.p_script_dress_up = d;
				drag.p_script_cam_movement = cam;
				// -1 sets every bit, so the mask includes all layers.
				drag.LayerMask = -1;
				drag.p_spriterenderer_dress_up_objects = places;
				// Every drag component gets every piece's renderer array.
				for (int k = 0; k < 15; k++) Set(drag, "p_spriterenderer_dress_" + Pieces[k], pieceRenderers[k]);
			}
		// The first flute variant's drag serves as the script's reference.
		d.p_script_simple_drag = drags[0][0];

		GameObject curve = Make.Obj("ArjunaDress", -5, 3);
		// The dress starts at the default waypoint (-5,3); the others follow at (-5,0), (-2,0),
		// (-2,-3) and (1,-3).
		Sprite_Curve c = curve.AddComponent<Sprite_Curve>();
		c.arjuna_dress = curve.transform;
		c.arjuna_dress_default_postion = Make.Obj("DressWayDefault", -5, 3).transform;
		c.arjuna_dress_first_postion = Make.Obj("DressWay1", -5, 0).transform;
		c.arjuna_dress_second_postion = Make.Obj("DressWay2", -2, 0).transform;
		c.arjuna_dress_third_postion = Make.Obj("DressWay3", -2, -3).transform;
		c.arjuna_dress_fourth_postion = Make.Obj("DressWay4", 1, -3).transform;
	}
}
