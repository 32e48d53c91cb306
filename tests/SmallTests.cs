/*
 * Checks a small 3D scene and three helpers. The scene test places the posts, moves the pointer,
 * reads the reset position and sends a message, then expects no logged exception. The helper tests
 * read length-prefixed strings, copy streams up to a byte limit, and start and stop camera streams
 * by device name.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class SmallBehaviourTests
{
	[Fact]
	public void PostsSnapToTheEdgesAndTheReticleFollowsThePointerOnTheGround()
	{
		Game.Start("Small3D");
		GameObject left = GameObject.Find("LeftPost"), right = GameObject.Find("RightPost");
		// The posts are compared to three decimal places at x = ∓20/3, with no Align3DScreen
		// component on them.
		Assert.Equal(-20f / 3, left.transform.position.x, 3);
		Assert.Equal(20f / 3, right.transform.position.x, 3);
		Assert.Equal(1, left.transform.position.y);
		Assert.Null(left.GetComponent<Align3DScreen>());
		Game.Do("move 768 576");
		Assert.Equal(new Vector3(10f / 3, 5, -0.5f), GameObject.Find("Reticle").transform.position);
		ObjectReset reset = Game.Find<ObjectReset>();
		Assert.Equal(new Vector3(1, 2, 0), reset.objectPosition);
		// The test counts a true return as the message being delivered. The later log check covers
		// this call as well.
		Assert.True(Engine.Send(Game.Find<ExampleClass>(), "OnDrawGizmosSelected", null));
		Assert.False(Game.Logged("exception"));
	}
}

public class LibraryTests
{
	/// <summary>
	/// Writes each text as a four-byte unsigned length followed by its UTF-8 bytes. It then rewinds
	/// the stream so that reading starts at the first prefix.
	/// </summary>
	static BinaryReader Reader(params string[] texts)
	{
		MemoryStream ms = new MemoryStream();
		BinaryWriter w = new BinaryWriter(ms);
		// The prefix is the UTF-8 byte count, not the character count, so non-ASCII text gets a
		// longer prefix than its length in chars.
		foreach (string t in texts) { byte[] b = Encoding.UTF8.GetBytes(t); w.Write((uint)b.Length); w.Write(b); }
		ms.Position = 0;
		return new BinaryReader(ms);
	}

	[Fact]
	public void ReadCustomStringReadsLengthPrefixedUtf8Strings()
	{
		// The second text is non-ASCII, so it only comes back intact if the reader uses the byte
		// prefix and decodes as UTF-8.
		BinaryReader r = Reader("Arjuna", "कृष्ण");
		Assert.Equal("Arjuna", r.ReadCustomString());
		Assert.Equal("कृष्ण", r.ReadCustomString());
	}

	[Fact]
	public void CopyToStreamCopiesUpToNBytesAndStopsAtTheEnd()
	{
		byte[] data = Encoding.ASCII.GetBytes("kurukshetra");
		MemoryStream dst = new MemoryStream();
		// The 11-byte source is copied with a limit of 5 and a 3-byte buffer that does not divide
		// 5. The copy must still stop at exactly 5 bytes.
		Utils.CopyToStream(new MemoryStream(data), dst, new byte[3], 5);
		Assert.Equal("kuruk", Encoding.ASCII.GetString(dst.ToArray()));
		dst = new MemoryStream();
		// A limit of 100, past the 11-byte source, shows the copy ends at the end of the stream.
		Utils.CopyToStream(new MemoryStream(data), dst, new byte[4], 100);
		Assert.Equal("kurukshetra", Encoding.ASCII.GetString(dst.ToArray()));
	}

	[Fact]
	public void WebCamStreamerStartsAndStopsStreamsByName()
	{
		Game.Start("Small3D");
		WebCamStreamer streamer = new WebCamStreamer();
		Assert.Equal("Built-in Camera", Assert.Single(streamer.Devices).name);
		// A name not among the devices is refused, and only the listed camera starts.
		Assert.False(streamer.StartStream("Front Camera", 640, 480, 30));
		Assert.True(streamer.StartStream("Built-in Camera", 640, 480, 30));
		Assert.True(Game.Logged("webcam: Built-in Camera playing 640x480 at 30 fps"));
		streamer.StopStream("Built-in Camera");
		Assert.Equal(1, Game.Count("webcam: Built-in Camera stopped"));
		streamer.StartStream("Built-in Camera", 320, 240, 15);
		// Disconnecting stops the stream restarted at 320x240, which raises the stopped count to
		// two.
		streamer.OnDisconnect();
		Assert.Equal(2, Game.Count("webcam: Built-in Camera stopped"));
	}
}
