// Stand-in for the SavWav helper script: writes a clip's samples as a real 16-bit PCM WAV file
// under Application.persistentDataPath.
using System;
using System.IO;
using UnityEngine;

public static class SavWav
{
	/// <summary>
	/// SavWav itself has no such property; here it keeps the path last written.
	/// </summary>
	public static string LastPath { get; private set; }

	public static bool Save(string filename, AudioClip clip)
	{
		if (!filename.ToLowerInvariant().EndsWith(".wav")) filename += ".wav";
		string path = Path.Combine(Application.persistentDataPath, filename);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		float[] samples = new float[clip.samples * clip.channels];
		clip.GetData(samples, 0);
		using (BinaryWriter w = new BinaryWriter(File.Create(path)))
		{
			int bytes = samples.Length * 2;
			w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVE".ToCharArray());
			w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)clip.channels);
			w.Write(clip.frequency); w.Write(clip.frequency * clip.channels * 2); w.Write((short)(clip.channels * 2)); w.Write((short)16);
			w.Write("data".ToCharArray()); w.Write(bytes);
			foreach (float s in samples) w.Write((short)Math.Round(Mathf.Clamp(s, -1, 1) * 32767));
		}
		LastPath = path;
		Engine.Log("saved WAV: " + path);
		return true;
	}
}
