// Stand-in for the Unity engine's audio: clips hold real samples, sources play in time with the frame loop
// (isPlaying until the clip has played through), and the Microphone is a device stand-in with one device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		float[] data;
		public int frequency { get; private set; }
		public int channels { get; private set; }
		public int samples { get; private set; }
		public float length { get { return frequency == 0 ? 0 : (float)samples / frequency; } }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
		}
		public bool LoadAudioData() { return true; }
		public bool GetData(float[] buffer, int offsetSamples) { Array.Copy(data, offsetSamples * channels, buffer, 0, Math.Min(buffer.Length, data.Length - offsetSamples * channels)); return true; }
		public bool SetData(float[] buffer, int offsetSamples) { Array.Copy(buffer, 0, data, offsetSamples * channels, Math.Min(buffer.Length, data.Length - offsetSamples * channels)); return true; }

		/// Reads a 16-bit PCM WAV (the silent placeholders in Resources).
		internal static AudioClip FromWav(string name, byte[] wav)
		{
			int ch = BitConverter.ToInt16(wav, 22), rate = BitConverter.ToInt32(wav, 24);
			int at = 12;
			while (at + 8 <= wav.Length && System.Text.Encoding.ASCII.GetString(wav, at, 4) != "data") at += 8 + BitConverter.ToInt32(wav, at + 4);
			int bytes = at + 8 <= wav.Length ? Math.Min(BitConverter.ToInt32(wav, at + 4), wav.Length - at - 8) : 0;
			AudioClip c = Create(name, bytes / 2 / Math.Max(1, ch), ch, rate, false);
			for (int i = 0; i < c.data.Length; i++) c.data[i] = BitConverter.ToInt16(wav, at + 8 + i * 2) / 32768f;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		static readonly List<AudioSource> all = new List<AudioSource>();
		AudioClip _clip;
		/// Replacing the clip stops the source, as in Unity; Play then starts the new clip from its beginning.
		public AudioClip clip { get { return _clip; } set { if (value != _clip) Stop(); _clip = value; } }
		public bool loop;
		public float volume = 1;
		bool playing, paused;
		float _time;
		public AudioSource() { all.Add(this); }
		public bool isPlaying { get { return playing && !paused; } }
		public float time { get { return _time; } set { _time = Mathf.Clamp(value, 0, clip == null ? 0 : clip.length); } }
		public void Play()
		{
			if (clip == null) return;
			// A paused source goes on from where it was.
			if (playing && paused) { paused = false; return; }
			playing = true; paused = false; _time = 0;
			Engine.Log("sound: " + clip.name + " (" + name + ")");
		}
		public void Stop() { playing = false; paused = false; _time = 0; }
		public void Pause() { if (playing) paused = true; }
		internal static IEnumerable<AudioSource> Playing() { all.RemoveAll(a => a.destroyed); return all.Where(a => a.isPlaying && a.gameObject != null).ToArray(); }
		internal static void AdvanceAll(float dt)
		{
			foreach (AudioSource a in Playing())
			{
				if (!a.gameObject.activeInHierarchy || !a.enabled) { a.Stop(); continue; }
				if (AudioListener.pause) continue;
				a._time += dt;
				if (a._time >= a.clip.length) { if (a.loop && a.clip.length > 0) a._time %= a.clip.length; else a.Stop(); }
			}
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public static class Microphone
	{
		static AudioClip recording;
		public static string[] devices { get { return new[] { "Built-in Microphone" }; } }
		/// A silent clip of the asked length and rate (no device here).
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			recording = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			Engine.Log("microphone: recording " + lengthSec + " s at " + frequency + " Hz");
			return recording;
		}
		public static void End(string deviceName) { if (recording != null) Engine.Log("microphone: stopped"); recording = null; }
		public static bool IsRecording(string deviceName) { return recording != null; }
	}
}
