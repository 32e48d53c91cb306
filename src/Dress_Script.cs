/*
 * Holds the Inspector-editable state of a dress-up screen as a Unity component: GUI styles,
 * selection flags, scene object references, positions, scales, rotations, audio clips and UI
 * sprites, grouped by accessory. The same accessory list recurs across most field groups: flute,
 * kireedam, left and right bangles, left and right leg, left and right wrist, belt, left and right
 * ear, mala, poomala, shawl and pijama. The only behaviour is Awake, which makes the waking
 * instance reachable through a static field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class Dress_Script : MonoBehaviour
{
	/// <summary>
	/// There are sixteen GUIStyle fields: one for each of the fifteen accessories plus a reset
	/// style. Because they are public, Unity serializes them, so their fonts, backgrounds and
	/// margins can be edited in the Inspector rather than in code.
	/// </summary>
	public GUIStyle guiStyle_flute;
	public GUIStyle guiStyle_kireedam;
	public GUIStyle guiStyle_bangles_left;
	public GUIStyle guiStyle_bangles_right;
	public GUIStyle guiStyle_left_leg;
	public GUIStyle guiStyle_right_leg;
	public GUIStyle guiStyle_left_wrist;
	public GUIStyle guiStyle_right_wrist;
	public GUIStyle guiStyle_belt;
	public GUIStyle guiStyle_left_ear;
	public GUIStyle guiStyle_right_ear;
	public GUIStyle guiStyle_mala;
	public GUIStyle guiStyle_poomala;
	public GUIStyle guiStyle_shawl;
	public GUIStyle guiStyle_pijama;
	public GUIStyle guiStyle_reset;
	/// <summary>
	/// These are per-accessory flags that start false. Where two names share one declaration, as
	/// with the wrist and ear pairs, each name is still a separate field with its own serialized
	/// value.
	/// </summary>
	public bool p_bool_flute_selected;
	public bool p_bool_kireedam_selected;
	public bool p_bool_bangles_left_hand_selected;
	public bool p_bool_bangles_right_hand_selected;
	public bool p_bool_left_leg_selected;
	public bool p_bool_right_leg_selected;
	public bool p_bool_left_wrist,p_bool_right_wrist;
	public bool p_bool_belt;
	public bool p_bool_left_ear,p_bool_right_ear;
	public bool p_bool_mala;
	public bool p_bool_poomala;
	public bool p_bool_shawl;
	public bool p_bool_pijama;
	/// <summary>
	/// Each accessory flag above has a matching flag here with the same accessory name plus an
	/// already suffix. Nothing in this declaration ties a pair together, so any change to one list
	/// should be mirrored in the other to keep the names aligned.
	/// </summary>
	public bool p_bool_flute_selected_already;
	public bool p_bool_kireedam_selected_already;
	public bool p_bool_bangles_left_hand_selected_already;
	public bool p_bool_bangles_right_hand_selected_already;
	public bool p_bool_left_leg_selected_already;
	public bool p_bool_right_leg_selected_already;
	public bool p_bool_left_wrist_already,p_bool_right_wrist_already;
	public bool p_bool_belt_already;
	public bool p_bool_left_ear_already,p_bool_right_ear_already;
	public bool p_bool_mala_already;
	public bool p_bool_poomala_already;
	public bool p_bool_shawl_already;
	public bool p_bool_pijama_already;
	/// <summary>
	/// These are single references to other components in the scene. They are null until they are
	/// assigned in the Inspector or in code.
	/// </summary>
	public SimpleDrag_Dressup_Krishna p_script_simple_drag;
	public Animator p_animator_arjuna;
	public Transform p_transform_defualt;
	public Transform p_transform_defualt_final;
	/// <summary>
	/// There are three Transform arrays for dress objects, plus p_transform_dress_object_defualt
	/// further down. All of them are sized independently, so any pairing of their entries by index
	/// is not checked here.
	/// </summary>
	public Transform[] p_transform_dress_object;
	public Transform[] p_transform_dress_object_final;
	public Transform[] p_transform_dress_object_first_postion;
	public GameObject[] p_gameobject_dress_object;
	/// <summary>
	/// This opens the first of several accessory groups: Transforms here, then Vector3 positions,
	/// GameObjects, ints, default positions, way_point scripts, scales, rotations and reposition
	/// ints. Adding an accessory means adding a field in each group to keep the naming pattern.
	/// </summary>
	public Transform[] p_transform_dress_flute;
	public Transform[] p_transform_dress_kireedam;
	public Transform[] p_transform_dress_bangles_left_hand;
	public Transform[] p_transform_dress_bangles_right_hand;
	public Transform[] p_transform_dress_left_leg;
	public Transform[] p_transform_dress_right_leg;
	public Transform[] p_transform_dress_left_wrist,p_transform_dress_right_wrist;
	public Transform[] p_transform_dress_belt;
	public Transform[] p_transform_dress_left_ear,p_transform_dress_right_ear;
	public Transform[] p_transform_dress_mala;
	public Transform[] p_transform_dress_poomala;
	public Transform[] p_transform_dress_shawl;
	public Transform[] p_transform_dress_pijama;
	/// <summary>
	/// These are position vectors for each accessory. A Vector3 array entry that is never set reads
	/// as (0, 0, 0).
	/// </summary>
	public Vector3[] p_vector_dress_flute;
	public Vector3[] p_vector_dress_kireedam;
	public Vector3[] p_vector_dress_bangles_left_hand;
	public Vector3[] p_vector_dress_bangles_right_hand;
	public Vector3[] p_vector_dress_left_leg;
	public Vector3[] p_vector_dress_right_leg;
	public Vector3[] p_vector_dress_left_wrist,p_vector_dress_right_wrist;
	public Vector3[] p_vector_dress_belt;
	public Vector3[] p_vector_dress_left_ear,p_vector_dress_right_ear;
	public Vector3[] p_vector_dress_mala;
	public Vector3[] p_vector_dress_poomala;
	public Vector3[] p_vector_dress_shawl;
	public Vector3[] p_vector_dress_pijama;
	public GameObject[] p_gameobject_flute;
	public GameObject[] p_gameobject_kireedam;
	public GameObject[] p_gameobject_bangles_left_hand;
	public GameObject[] p_gameobject_bangles_right_hand;
	public GameObject[] p_gameobject_left_leg;
	public GameObject[] p_gameobject_right_leg;
	public GameObject[] p_gameobject_left_wrist,p_gameobject_right_wrist;
	public GameObject[] p_gameobject_belt;
	public GameObject[] p_gameobject_left_ear,p_gameobject_right_ear;
	public GameObject[] p_gameobject_mala;
	public GameObject[] p_gameobject_poomala;
	public GameObject[] p_gameobject_shawl;
	public GameObject[] p_gameobject_pijama;
	/// <summary>
	/// There is one int per accessory, and each defaults to 0 until a value is serialized or
	/// assigned.
	/// </summary>
	public int p_int_break_vector_flute;
	public int p_int_break_vector_kireedam;
	public int p_int_break_vector_bangles_left_hand;
	public int p_int_break_vector_bangles_right_hand;
	public int p_int_break_vector_left_leg;
	public int p_int_break_vector_right_leg;
	public int p_int_break_vector_left_wrist;
	public int p_int_break_vector_right_wrist;
	public int p_int_break_vector_belt;
	public int p_int_break_vector_left_ear;
	public int p_int_break_vector_right_ear;
	public int p_int_break_vector_mala;
	public int p_int_break_vector_poomala;
	public int p_int_break_vector_shawl;
	public int p_int_break_vector_pijama;
	/// <summary>
	/// There are single GameObject references, one per accessory. They differ from the p_gameobject
	/// arrays above, which hold several objects per accessory.
	/// </summary>
	public GameObject fluteGObj;
	public GameObject kireedamGObj;
	public GameObject bangles_left_handGObj;
	public GameObject bangles_right_handGObj;
	public GameObject left_legGObj;
	public GameObject right_legGObj;
	public GameObject left_wristGObj,right_wristGObj;
	public GameObject beltGObj;
	public GameObject left_earGObj,right_earGObj;
	public GameObject malaGObj;
	public GameObject poomalaGObj;
	public GameObject shawlGObj;
	public GameObject pijamaGObj;

	/// <summary>
	/// There is one Vector3 per accessory, and each is (0, 0, 0) until set. The array group that
	/// follows keeps the same accessories but allows several positions each. Its kireedam entry is
	/// spelled allKreedamDefaultposition.
	/// </summary>
	public Vector3 fluteDefaultposition;
	public Vector3 kireedamDefaultposition;
	public Vector3 bangles_left_handDefaultposition;
	public Vector3 bangles_right_handDefaultposition;
	public Vector3 left_legDefaultposition;
	public Vector3 right_legDefaultposition;
	public Vector3 left_wristDefaultposition,right_wristDefaultposition;
	public Vector3 beltDefaultposition;
	public Vector3 left_earDefaultposition,right_earDefaultposition;
	public Vector3 malaDefaultposition;
	public Vector3 poomalaDefaultposition;
	public Vector3 shawlDefaultposition;
	public Vector3 pijamaDefaultposition;

	public Vector3[] allFluteDefaultposition;
	public Vector3[] allKreedamDefaultposition;
	public Vector3[] allBangles_left_handDefaultposition;
	public Vector3[] allBangles_right_handDefaultposition;
	public Vector3[] allLeft_legDefaultposition;
	public Vector3[] allRight_legDefaultposition;
	public Vector3[] allLeft_wristDefaultposition,allRight_wristDefaultposition;
	public Vector3[] allBeltDefaultposition;
	public Vector3[] allLeft_earDefaultposition,allRight_earDefaultposition;
	public Vector3[] allMalaDefaultposition;
	public Vector3[] allPoomalaDefaultposition;
	public Vector3[] allShawlDefaultposition;
	public Vector3[] allPijamaDefaultposition;

	/// <summary>
	/// The left and right close and open arrays are four separate arrays that can differ in length.
	/// </summary>
	public GameObject[] p_gameobject_left_burrow_close;
	public GameObject[] p_gameobject_right_burrow_close;
	public GameObject[] p_gameobject_left_burrow_open;
	public GameObject[] p_gameobject_right_burrow_open;
	/// <summary>
	/// The way_point script arrays and GameObject arrays are interleaved one pair per accessory,
	/// and the wrist and ear pairs are each declared on one line. The way_point type comes from
	/// elsewhere in the project.
	/// </summary>
	public way_point[] p_way_point_script_flute;
	public GameObject[] p_gameobject_flute_way;
	public way_point[] p_way_point_script_kireedam;
	public GameObject[] p_gameobject_kireedam_way;
	public way_point[] p_way_point_script_bangles_left_hand;
	public GameObject[] p_gameobject_bangles_left_hand_way;
	public way_point[] p_way_point_script_bangles_right_hand;
	public GameObject[] p_gameobject_bangles_right_hand_way;
	public way_point[] p_way_point_script_left_leg;
	public GameObject[] p_gameobject_left_leg_way;
	public way_point[] p_way_point_script_right_leg;
	public GameObject[] p_gameobject_right_leg_way;
	public way_point[] p_way_point_script_left_wrist,p_way_point_script_right_wrist;
	public GameObject[] p_gameobject_left_wrist_way,p_gameobject_right_wrist_way;
	public way_point[] p_way_point_script_belt;
	public GameObject[] p_gameobject_belt_way;
	public way_point[] p_way_point_script_left_ear,p_way_point_script_right_ear;
	public GameObject[] p_gameobject_left_ear_way,p_gameobject_right_ear_way;
	public way_point[] p_way_point_script_mala;
	public GameObject[] p_gameobject_mala_way;
	public way_point[] p_way_point_script_poomala;
	public GameObject[] p_gameobject_poomala_way;
	public way_point[] p_way_point_script_shawl;
	public GameObject[] p_gameobject_shawl_way;
	public way_point[] p_way_point_script_pijama;
	public GameObject[] p_gameobject_pijama_way;
	public int p_int_object_collected_break;
	/// <summary>
	/// This one declaration creates two independent int arrays, one for the left side and one for
	/// the right.
	/// </summary>
	public int[] p_int_left_burrow_break,p_int_right_burrow_break;
	/// <summary>
	/// This is a per-entry bool array. Its entries start false, and its length is whatever is
	/// serialized.
	/// </summary>
	public bool[] p_bool_enable_krishana_objects;
	public bool p_bool_restrict_swipe;
	/// <summary>
	/// The general Collider array can hold any collider type, while the curtain array is limited to
	/// BoxCollider.
	/// </summary>
	public Collider[] p_collider_arjuna_objects;
	public BoxCollider[] p_box_collider_curtain;
	public GameObject p_gameobject_curtain;
	/// <summary>
	/// These are per-accessory movement flags using the same naming as the selection flags above,
	/// and each starts false.
	/// </summary>
	public bool p_bool_flute_movement;
	public bool p_bool_kireedam_movement;
	public bool p_bool_bangles_left_hand_movement;
	public bool p_bool_bangles_right_hand_movement;
	public bool p_bool_left_leg_movement;
	public bool p_bool_right_leg_movement;
	public bool p_bool_left_wrist_movement,p_bool_right_wrist_movement;
	public bool p_bool_belt_movement;
	public bool p_bool_left_ear_movement,p_bool_right_ear_movement;
	public bool p_bool_mala_movement;
	public bool p_bool_poomala_movement;
	public bool p_bool_shawl_movement;
	public bool p_bool_pijama_movement;
	/// <summary>
	/// These are eight separate int fields for named objects, including crown, kurta, necklace,
	/// shoes and lower valakal. Each starts at 0.
	/// </summary>
	public int p_int_crown_object;
	public int p_int_kurta_object;
	public int p_int_necklace_object;
	public int p_int_pijma_object;
	public int p_int_shoe_left_object;
	public int p_int_shoe_right_object;
	public int p_int_valakal_lower_left_object;
	public int p_int_valakal_lower_right_object;
	public Transform[] p_transform_dress_object_defualt;
	public CamMovement scriptCamMovement;
	public int[] p_int_break_dress_objects;
	/// <summary>
	/// This SpriteRenderer array is distinct from p_spriterenderer_dress_up_objects_krishana
	/// further down. The two arrays are sized independently.
	/// </summary>
	public SpriteRenderer[] p_spriterenderer_dress_up_objects;
	public Transform[] p_transform_object_movement;
	public Transform[] p_transform_krishana_object_movement;
	public int p_int_random_range_movement;
	public GameObject[] p_gameobject_shawl_back;
	public int p_int_shawl_back;
	/// <summary>
	/// There are four GameObject arrays under the swf names, and each can have its own length.
	/// </summary>
	public GameObject[] p_gameobject_swf;
	public GameObject[] p_gameobject_swf_set2;
	public GameObject[] p_gameobject_swf_set3;
	public GameObject[] p_gameobject_swf_button;
	/// <summary>
	/// These Sprite arrays and the Image array come from UnityEngine.UI, which is what the using
	/// directive for that namespace supports. Image is the UI component that displays a Sprite on a
	/// Canvas.
	/// </summary>
	public Sprite[] iconDisabledSprite;
	public Sprite[] iconEnabledSprite;
	public Image[] iconsForSelection;
	public GameObject[] p_gameobject_swf_rising;
	public Transform[] p_transform_swf_rising;
	public GameObject[] p_gameobject_close_door;

	/// <summary>
	/// There are fifteen arrays, made of five numbered sets for each of three item names. Each
	/// array is serialized on its own, so the sets can differ in size.
	/// </summary>
	public GameObject[] p_gameobject_valakal_set1;
	public GameObject[] p_gameobject_valakal_set2;
	public GameObject[] p_gameobject_valakal_set3;
	public GameObject[] p_gameobject_valakal_set4;
	public GameObject[] p_gameobject_valakal_set5;
	public GameObject[] p_gameobject_padasaram_set1;
	public GameObject[] p_gameobject_padasaram_set2;
	public GameObject[] p_gameobject_padasaram_set3;
	public GameObject[] p_gameobject_padasaram_set4;
	public GameObject[] p_gameobject_padasaram_set5;
	public GameObject[] p_gameobject_kamal_set1;
	public GameObject[] p_gameobject_kamal_set2;
	public GameObject[] p_gameobject_kamal_set3;
	public GameObject[] p_gameobject_kamal_set4;
	public GameObject[] p_gameobject_kamal_set5;
	public bool p_bool_rising_animation_break;


	/// <summary>
	/// This is the scale group, with one Vector3 array per accessory. A scale entry left at (0, 0,
	/// 0) is a zero scale, not the default scale of one.
	/// </summary>
	public Vector3[] p_vector_dress_flute_scale;
	public Vector3[] p_vector_dress_kireedam_scale;
	public Vector3[] p_vector_dress_bangles_left_hand_scale;
	public Vector3[] p_vector_dress_bangles_right_hand_scale;
	public Vector3[] p_vector_dress_left_leg_scale;
	public Vector3[] p_vector_dress_right_leg_scale;
	public Vector3[] p_vector_dress_left_wrist_scale,p_vector_dress_right_wrist_scale;
	public Vector3[] p_vector_dress_belt_scale;
	public Vector3[] p_vector_dress_left_ear_scale,p_vector_dress_right_ear_scale;
	public Vector3[] p_vector_dress_mala_scale;
	public Vector3[] p_vector_dress_poomala_scale;
	public Vector3[] p_vector_dress_shawl_scale;
	public Vector3[] p_vector_dress_pijama_scale;

	/// <summary>
	/// This is the rotation group, with one Quaternion array per accessory. It follows the same
	/// accessory order as the scale group above.
	/// </summary>
	public Quaternion[] p_quaternion_dress_flute_rotation;
	public Quaternion[] p_quaternion_dress_kireedam_rotation;
	public Quaternion[] p_quaternion_dress_bangles_left_hand_rotation;
	public Quaternion[] p_quaternion_dress_bangles_right_hand_rotation;
	public Quaternion[] p_quaternion_dress_left_leg_rotation;
	public Quaternion[] p_quaternion_dress_right_leg_rotation;
	public Quaternion[] p_quaternion_dress_left_wrist_rotation,p_quaternion_dress_right_wrist_rotation;
	public Quaternion[] p_quaternion_dress_belt_rotation;
	public Quaternion[] p_quaternion_dress_left_ear_rotation,p_quaternion_dress_right_ear_rotation;
	public Quaternion[] p_quaternion_dress_mala_rotation;
	public Quaternion[] p_quaternion_dress_poomala_rotation;
	public Quaternion[] p_quaternion_dress_shawl_rotation;
	public Quaternion[] p_quaternion_dress_pijama_rotation;

	/// <summary>
	/// This is the reposition group, with one int per accessory, and each starts at 0.
	/// </summary>
	public int p_int_dress_flute_reposition;
	public int p_int_dress_kireedam_reposition;
	public int p_int_dress_bangles_left_hand_reposition;
	public int p_int_dress_bangles_right_hand_reposition;
	public int p_int_dress_left_leg_reposition;
	public int p_int_dress_right_leg_reposition;
	public int p_int_dress_left_wrist_reposition,p_int_dress_right_wrist_reposition;
	public int p_int_dress_belt_reposition;
	public int p_int_dress_left_ear_reposition,p_int_dress_right_ear_reposition;
	public int p_int_dress_mala_reposition;
	public int p_int_dress_poomala_reposition;
	public int p_int_dress_shawl_reposition;
	public int p_int_dress_pijama_reposition;

	public SpriteRenderer[] p_spriterenderer_dress_up_objects_krishana;
	/// <summary>
	/// This holds a single Sprite, unlike the SpriteRenderer arrays on either side of it.
	/// </summary>
	public Sprite p_sprite_dress_up_objects_krishana;
	public SpriteRenderer[] p_spriterenderer_krishana_door;

	/// <summary>
	/// This one line declares seven separate AudioClip fields, and each is null until it is
	/// assigned.
	/// </summary>
	public AudioClip _click,_objectSelection,_objectPlacing,_objectRePlacing,_openDrawer,_objectIconEnable,_objectRising;

	/// <summary>
	/// This is one shared AudioSource reference for the class, separate from the AudioSources
	/// collected in pausedSources.
	/// </summary>
	public AudioSource aSourceClick;
	/// <summary>
	/// This one line declares ten float fields, one per item type. Each defaults to 0 unless a
	/// value is serialized.
	/// </summary>
	public float kammalSelectionScale,kireedamSelectionScale,beltSelectionScale,padasaramSelectionScale,valaSelectionScale,pijamaSelectionScale,thilakamSelectionScale,poomalaSelectionScale,fluteSelectionScale,shawlSelectionScale;
	public GameObject blueShawlGObj;
	/// <summary>
	/// The list is private, so Unity does not serialize it. It is created empty with the component,
	/// so items can be added without a null check.
	/// </summary>
	private List<AudioSource> pausedSources = new List<AudioSource>();
	/// <summary>
	/// The initializer of 15 only applies when the component is first added or reset. After that,
	/// the value saved in the Inspector replaces it.
	/// </summary>
	public float camSpeed = 15.0f;                     //The speed at which the camera will move
	/// <summary>
	/// This static reference is shared by all instances and is not serialized by Unity. It is null
	/// until some instance's Awake has run.
	/// </summary>
	public static Dress_Script _scriptAccess;
	public bool playPause;
	private static Dictionary<string, int> dp;
	public GameObject inAppPopUpGO;
	public GameObject[] locks;
	/// <summary>
	/// Unity calls Awake on scene objects before any Start, so Start code in other scripts can read
	/// _scriptAccess. If there are several instances, each Awake overwrites the static field, so
	/// the last one to wake wins.
	/// </summary>
	void Awake(){_scriptAccess=this;}
}
