using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// A web server on this machine that answers every GET, for the store's internet check.
sealed class LocalWeb : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public LocalWeb()
	{
		// Port 0 lets the system choose a free port. The TcpListener is stopped at once so that
		// HttpListener can bind the same number.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		WWW.RedirectTo = "http://127.0.0.1:" + port + "/";
		Task.Run(() =>
		{
			// GetContext blocks until a request arrives. Dispose stops the listener, which makes
			// the pending call throw HttpListenerException and ends the task.
			while (listener.IsListening)
			{
				try { HttpListenerContext c = listener.GetContext(); byte[] ok = { 111, 107 }; c.Response.OutputStream.Write(ok, 0, 2); c.Response.Close(); }
				catch (HttpListenerException) { return; }
			}
		});
	}
	public void Dispose() { listener.Stop(); }
}

public class StoreTests
{
	/// <summary>
	/// Looked up on each access rather than cached, so after a scene reload it returns the current
	/// scene's handler.
	/// </summary>
	static inappHandler Store { get { return Game.Find<inappHandler>(); } }

	[Fact]
	public void TheStoreStaysLockedOnTheUnpaidBillingStandIn()
	{
		Game.Start("storeScene");
		Assert.True(globals.soomlaInitialised);
		Assert.False(globals.FULL_VERSION_PACK_ENABLED);
		Assert.Equal(Color.white, Store.buyImage.color);
		Store.triggerPurchase("FULL_VERSION_PACK");
		Assert.True(Store.messageText.activeSelf);
		// No server is running yet, so after the wait the message hides and the internet pop-up
		// shows.
		Game.Do("wait 0.1");
		Assert.False(Store.messageText.activeSelf);
		Assert.True(Store.internetPopUp.activeSelf);
		Game.Do("send Store closePopUp");
		Assert.False(Store.internetPopUp.activeSelf);

		using (new LocalWeb())
		{
			// With the server up, the pop-up stays hidden and the purchase reaches billing.
			Game.Do("send Store triggerPurchase FULL_VERSION_PACK", "wait 0.1");
			Assert.False(Store.internetPopUp.activeSelf);
			Assert.True(Game.Logged("billing: purchase of FULL_VERSION_PACK not completed"));
		}
		Game.Do("send Store restorePurchases");
		Assert.True(Game.Logged("billing: restore"));
		Assert.False(globals.FULL_VERSION_PACK_ENABLED);
		Assert.Equal(Color.white, Store.buyImage.color);
		// With the item unbought, the key reads false, whether it is stored or falls back to the
		// default.
		Assert.Equal("false", PlayerPrefs.GetString("FullVersionEnaled", "false"));

		Application.LoadLevel("storeScene");
		Game.Do("wait 0.1");
		// Reloading the store scene must not initialise billing a second time.
		Assert.Equal(1, Game.Count("billing: initialised"));
		Game.Do("send Store loadHomeScene");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void AGamesPopUpBuysThroughTheSameStorePath()
	{
		Game.Start("Home");
		Assert.True(Game.Logged("billing: initialised with FULL_VERSION_PACK"));
		Assert.False(globals.FULL_VERSION_PACK_ENABLED);
		Application.LoadLevel("MenuGames");
		using (new LocalWeb())
		{
			Game.Do("wait 0.1", "send AccessAllGames initiatePurchase FULL_VERSION_PACK", "wait 0.1");
			Assert.True(Game.Logged("billing: purchase of FULL_VERSION_PACK not completed"));
			Application.LoadLevel("ArjunaQuiz");
			// The quiz is paused, then it buys through the same path, which brings the
			// not-completed count to two.
			Game.Do("wait 0.1", "send Quiz playPauseGameplay", "send Quiz initiatePurchase FULL_VERSION_PACK", "wait 0.1");
			Assert.Equal(2, Game.Count("billing: purchase of FULL_VERSION_PACK not completed"));
		}
		Assert.False(globals.FULL_VERSION_PACK_ENABLED);
		// Nothing resumes the paused quiz after the failed purchase, so the time scale stays at
		// zero.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ABoughtItemUnlocksThroughARestoreOrAPurchase()
	{
		Game.Start("storeScene", () => StoreInventory.MarkBoughtForTest("FULL_VERSION_PACK"));
		Assert.True(globals.FULL_VERSION_PACK_ENABLED);
		// Clearing the flag by hand shows that restorePurchases sets it again from the inventory.
		globals.FULL_VERSION_PACK_ENABLED = false;
		Game.Do("send Store restorePurchases");
		Assert.True(globals.FULL_VERSION_PACK_ENABLED);
		Assert.Equal("true", PlayerPrefs.GetString("FullVersionEnaled", "false"));
		Assert.Equal(Color.grey, Store.buyImage.color);

		Game.Start("MenuGames");
		// The item is marked after MenuGames starts, so here the unlock comes through the purchase
		// path.
		StoreInventory.MarkBoughtForTest("FULL_VERSION_PACK");
		using (new LocalWeb())
			Game.Do("send AccessAllGames initiatePurchase FULL_VERSION_PACK", "wait 0.1");
		Assert.True(globals.FULL_VERSION_PACK_ENABLED);
		Assert.Equal("true", PlayerPrefs.GetString("FullVersionEnaled", "false"));

		Application.LoadLevel("SingSong");
		SingSongController.loadSingASongBirdMode = true;
		// With bird mode on and the full version unlocked, the tap plays BirdSong5 instead of
		// raising the purchase pop-up.
		Game.Do("wait 0.1", "tap 550 652.8", "wait 0.2");
		Assert.False(SingSongController._main.inAppPopUpGO.activeSelf);
		Assert.True(Game.Logged("sound: BirdSong5 (SingSong)"));
	}

	[Fact]
	public void BoughtQuizLevelsGoOnAndThreeFailedAttemptsFail()
	{
		Game.Start("ArjunaQuiz", () => StoreInventory.MarkBoughtForTest("FULL_VERSION_PACK"));
		Application.LoadLevel("Home");
		Game.Do("wait 0.1");
		Assert.True(globals.FULL_VERSION_PACK_ENABLED);
		Application.LoadLevel("ArjunaQuiz");
		Game.Do("wait 0.1");
		Quiz quiz = Game.Find<Quiz>();
		// Each attempt answers ten questions wrongly. The first two failures offer a retry, and
		// the third ends in failure.
		for (int attempt = 1; attempt <= 3; attempt++)
		{
			for (int i = 0; i < 10; i++) QuizTests.Answer(false);
			if (attempt < 3)
			{
				// The count shown is 3 − attempt, so attempt 1 shows "2 more attempt" and attempt
				// 2 shows "1 more attempt".
				Assert.Contains(GUI.Screen, l => l.Contains("Try again, You have " + (3 - attempt) + " more attempt"));
				Game.Do("tap 778 365");
				Assert.False(quiz.inAppPopUpGO.activeSelf);
			}
		}
		Assert.Contains(GUI.Screen, l => l.Contains("You Failed!"));
		Assert.Contains(GUI.Screen, l => l.Contains("\"Restart\""));
		// The same button then restarts with the score at zero. Ten correct answers and one more
		// tap move the quiz to level 2.
		Game.Do("tap 778 365");
		Assert.Equal(0, quiz.score);
		for (int i = 0; i < 10; i++) QuizTests.Answer(true);
		Game.Do("tap 778 365");
		Assert.True(quiz.inLevel2);
		Assert.Equal("Level 2", quiz.levelName);
	}
}
