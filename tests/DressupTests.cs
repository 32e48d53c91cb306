/*
 * Plays the ArjunaDressup scene through scripted taps, drags, waits and messages, and checks
 * Dress_Script's state, the logged sounds and the shown sprites. The first test walks through a
 * drawer, the rising flute item, a paid and a free variant, one drop on Krishna and one elsewhere,
 * a reset, and the pause toggle. The others check the leg and wrist defaults under reset and time
 * the dress's glide between waypoints.
 */
using UnityEngine;
using Xunit;

public class DressupTests
{
	static Dress_Script D { get { return Game.Find<Dress_Script>(); } }
	static GameObject O(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Drawer2 is a whole command, while Krishna is only a screen point that follows "move ".
	/// </summary>
	const string Drawer2 = "tap 122 54", Krishna = "243 614";

	static void Start()
	{
		Game.Start("ArjunaDressup");
		D.p_int_random_range_movement = 0;
	}

	[Fact]
	public void DrawersItemsAndPiecesOnKrishna()
	{
		Start();
		Assert.True(O("IconLock1").activeSelf);
		Game.Do(Drawer2);
		Assert.True(Game.Logged("sound: openDrawer (DressAudio)"));
		Assert.True(D.p_gameobject_swf[1].activeSelf);
		// A second tap on the open drawer plays no further opening sound.
		Game.Do(Drawer2);
		Assert.Equal(1, Game.Count("sound: openDrawer"));
		// The first selection starts a timed sequence instead of raising the item: the icon is off
		// at 1.7 s, on by 2.0 s, and the door has faded to alpha 0 by 2.5 s.
		Game.Do("send Dress fluteSelection");
		Assert.False(Game.Logged("objectRising"));
		Game.Do("wait 1.7");
		Assert.Equal("IconOff2", D.iconsForSelection[1].sprite.name);
		Game.Do("wait 0.3");
		Assert.Equal("IconOn2", D.iconsForSelection[1].sprite.name);
		Game.Do("wait 0.5");
		Assert.Equal(0, O("Door2").GetComponent<SpriteRenderer>().color.a, 3);

		// Only the next selection raises the item; a third hides it again and clears the selected
		// flag.
		Game.Do("send Dress fluteSelection");
		Assert.True(D.p_gameobject_swf_rising[0].activeSelf);
		Assert.True(D.p_gameobject_swf_rising[0].GetComponent<GAF.Core.GAFMovieClip>().isPlaying());
		Assert.True(Game.Logged("sound: objectRising (DressAudio)"));
		Game.Do("wait 1.1");
		Assert.True(D.p_gameobject_dress_object[0].activeSelf);
		Game.Do("send Dress fluteSelection");
		Assert.False(D.p_gameobject_dress_object[0].activeSelf);
		Assert.False(D.p_bool_flute_selected_already);
		Game.Do("send Dress fluteSelection", "wait 1.1");

		GameObject paid = O("01_Flute"), free = O("02_Flute");
		// A tap on the paid variant only opens the in-app pop-up, leaving its scale and the flute
		// slot number untouched.
		Game.Do("tap 819 653");
		Assert.True(D.inAppPopUpGO.activeSelf);
		Assert.Equal(Vector3.one, paid.transform.localScale);
		Assert.Equal(0, D.p_int_dress_flute_reposition);
		D.inAppPopUpGO.SetActive(false);

		// While lifted, the free variant is scaled to 1.2 and raised to sorting order 11, swiping
		// is blocked, and the other items' colliders are off.
		Game.Do("down 819 561", "move 700 602");
		Assert.Equal(1.2f, free.transform.localScale.x);
		Assert.Equal(11, free.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(D.p_bool_restrict_swipe);
		Assert.False(paid.GetComponent<Collider>().enabled);
		Vector3 finger = Camera.main.ScreenToWorldPoint(new Vector3(700, 602, 0));
		Assert.Equal(new Vector3(finger.x, finger.y, 0), free.transform.position);
		// Released over Krishna's flute place: Krishna shows 02_Flute, the marker turns opaque,
		// and the item returns to its stored place at scale 1 and order 5 with the slot number
		// cleared.
		Game.Do("move " + Krishna, "up");
		Assert.Equal("02_Flute", D.p_spriterenderer_dress_up_objects_krishana[0].sprite.name);
		Assert.Equal(1, O("KrishnaPlace_flute").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(new Vector3(4, 2.3f, 0), free.transform.position);
		Assert.Equal(Vector3.one, free.transform.localScale);
		Assert.Equal(5, free.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(paid.GetComponent<Collider>().enabled);
		Assert.Equal(0, D.p_int_dress_flute_reposition);
		Assert.False(D.p_bool_restrict_swipe);

		// A drop away from Krishna leaves the worn flute unchanged and sends 04_Flute back to its
		// stored place.
		Game.Do("down 819 376", "move 500 300", "up");
		Assert.Equal("02_Flute", D.p_spriterenderer_dress_up_objects_krishana[0].sprite.name);
		Assert.Equal(new Vector3(4, -0.1f, 0), O("04_Flute").transform.position);

		Game.Do("send Dress fluteSelection", "tap 51 54", "wait 2.2");
		Assert.True(D.p_bool_enable_krishana_objects[0]);
		Game.Do("send Dress poomaalaSelection", "wait 1.1");
		Assert.True(D.p_gameobject_dress_object[12].activeSelf);
		Assert.False(D.p_gameobject_dress_object[0].activeSelf);

		Game.Do("send Dress poomaalaSelection", "tap 460 54", "wait 2.5", "send Dress valakalSelection", "wait 1.2", "down 566 279", "move 450 350", "move 358 415", "up");
		Assert.Equal("05_Right-Wrist", D.p_spriterenderer_dress_up_objects_krishana[7].sprite.name);

		// Reset restores the default sprite, hides the marker and every item, and clears the
		// garland flag.
		Game.Do("send Dress ResetGameplay");
		Assert.Equal("KrishnaDefault", D.p_spriterenderer_dress_up_objects_krishana[0].sprite.name);
		Assert.Equal(0, O("KrishnaPlace_flute").GetComponent<SpriteRenderer>().color.a);
		Assert.All(D.p_gameobject_dress_object, g => Assert.False(g.activeSelf));
		Assert.False(D.p_bool_poomala_already);

		// The first toggle sets the time scale to 0 and stops the click sound; the second restores
		// both.
		D.aSourceClick.Play();
		Game.Do("send Dress playPauseGameplay");
		Assert.Equal(0, Time.timeScale);
		Assert.False(D.aSourceClick.isPlaying);
		Game.Do("send Dress playPauseGameplay");
		Assert.Equal(1, Time.timeScale);
		Assert.True(D.aSourceClick.isPlaying);
	}

	[Fact]
	public void TheLegAndWristPlacesAreTheirOwnAndResetPutsEveryPieceBack()
	{
		Start();
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(D.p_gameobject_left_leg[i].transform.position, D.allLeft_legDefaultposition[i]);
			Assert.Equal(D.p_gameobject_right_wrist[i].transform.position, D.allRight_wristDefaultposition[i]);
		}
		GameObject[][] moved = { D.p_gameobject_bangles_left_hand, D.p_gameobject_bangles_right_hand, D.p_gameobject_left_leg, D.p_gameobject_right_leg, D.p_gameobject_left_wrist, D.p_gameobject_right_wrist };
		Vector3 away = new Vector3(9, 9, 0);
		// Variant 2 of each of the six bangle, leg and wrist groups, plus the two single objects,
		// is moved to (9, 9, 0) so the reset has something to undo.
		foreach (GameObject[] variants in moved) variants[2].transform.position = away;
		D.left_legGObj.transform.position = away;
		D.right_wristGObj.transform.position = away;
		Game.Do("send Dress ResetGameplay");
		foreach (GameObject[] variants in moved) Assert.NotEqual(away, variants[2].transform.position);
		Assert.Equal(D.left_legDefaultposition, D.left_legGObj.transform.position);
		Assert.Equal(D.right_wristDefaultposition, D.right_wristGObj.transform.position);
		Assert.NotEqual(away, D.left_legDefaultposition);
	}

	[Fact]
	public void RaisingAWaypointFlagGlidesTheDressThroughTheRestAt12UnitsASecond()
	{
		Start();
		Transform dress = O("ArjunaDress").transform;
		Game.Do("send ArjunaDress arjuna_bool_dress_second_postion true", "wait 0.2");
		// At 12 units a second, 0.2 s covers 2.4 units, which is the lower bound of the distance
		// from (-5, 3, 0).
		Assert.InRange(Vector3.Distance(new Vector3(-5, 3, 0), dress.position), 2.4f, 2.7f);
		Game.Do("wait 0.3");
		Assert.True(Game.Find<Sprite_Curve>().arjuna_bool_dress_third_postion);
		Game.Do("wait 1");
		// By 1.5 s the dress rests at (1, -3, 0), and the fourth flag has stayed unset.
		Assert.Equal(new Vector3(1, -3, 0), dress.position);
		Assert.False(Game.Find<Sprite_Curve>().arjuna_bool_dress_fourth_postion);
	}
}
