using UnityEngine;

/// "Small3D": a ground with two objects snapped to the screen's edges (Align3DScreen), a reticle
/// that follows the pointer on the ground, an ObjectReset holder and a gizmo example.
public static class Small3DScene
{
	public static void Build()
	{
		Make.Camera();
		Make.Button("ground", 0, 0, 20, 20).GetComponent<BoxCollider>().size = new Vector3(20, 20, 1);
		Make.Obj("LeftPost", 2, 1).AddComponent<Align3DScreen>().align = Align3DScreen.AlignTypes.LEFT;
		Make.Obj("RightPost", -2, 1).AddComponent<Align3DScreen>().align = Align3DScreen.AlignTypes.RIGHT;
		Make.Obj("Reticle").AddComponent<ReticleMovement>();
		GameObject box = Make.Obj("Box", 1, 2);
		Make.Sprite(box, "Box");
		ObjectReset reset = box.AddComponent<ObjectReset>();
		reset.thisObject = box.transform;
		reset.objectPosition = box.transform.position;
		reset.objectRotation = box.transform.rotation;
		reset.objectScale = box.transform.localScale;
		reset.sprireR = box.GetComponent<SpriteRenderer>();
		GameObject example = Make.Obj("Example", -3, -2);
		example.transform.localScale = new Vector3(2, 2, 2);
		example.AddComponent<MeshRenderer>();
		example.AddComponent<ExampleClass>();
	}
}
