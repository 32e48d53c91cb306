// Stand-in for the CaptureAndSave plug-in: CaptureAndSaveToAlbum writes the screen region as a PNG
// (blank: no renderer here) under Application.persistentDataPath and raises onSuccess or onError.
using System;
using System.IO;
using UnityEngine;

namespace CaptureAndSaveLib
{
	public static class CaptureAndSaveNamespace { }
}

public static class CaptureAndSaveEventListener
{
	public static event Action<string> onError;
	public static event Action<string> onSuccess;
	internal static void Raise(bool ok, string message) { Action<string> e = ok ? onSuccess : onError; if (e != null) e(message); }
}

public class CaptureAndSave : MonoBehaviour
{
	public void CaptureAndSaveToAlbum(int x, int y, int width, int height)
	{
		try
		{
			Texture2D shot = new Texture2D(width, height, TextureFormat.RGB24, false);
			shot.ReadPixels(new Rect(x, y, width, height), 0, 0);
			Directory.CreateDirectory(Application.persistentDataPath);
			string path = Path.Combine(Application.persistentDataPath, "Capture_" + DateTime.Now.Ticks + ".png");
			File.WriteAllBytes(path, shot.EncodeToPNG());
			Engine.Log("saved PNG: " + path);
			CaptureAndSaveEventListener.Raise(true, path);
		}
		catch (Exception e)
		{
			CaptureAndSaveEventListener.Raise(false, e.Message);
		}
	}
}
