using UnityEngine;

public class MenuGames : MonoBehaviour {
	public GameObject loadingLogo;

	void Start ()
	{

	}

	public void CloseApp()
	{
		Application.Quit();
	}

	public void OpenMainMenu()
	{
		Application.LoadLevel ("Home");
	}

	/// <summary>
	/// OpenSingSong, OpenSingSongBird and OpenSingHuman behave identically: each adds Autorotate to
	/// the loading logo and loads SingSong one second later.
	/// </summary>
	public void OpenSingSong()
	{
		loadingLogo.AddComponent<Autorotate>();
		Invoke("LoadSingSongGame", 1.0f);
	}

	public void OpenSingSongBird()
	{
		loadingLogo.AddComponent<Autorotate>();
		Invoke("LoadSingSongGame", 1.0f);
	}

	public void OpenSingHuman()
	{
		loadingLogo.AddComponent<Autorotate>();
		Invoke("LoadSingSongGame", 1.0f);
	}

	/// <summary>
	/// Async load, so the menu scene keeps running while SingSong loads.
	/// </summary>
	public void LoadSingSongGame()
	{
		Application.LoadLevelAsync("SingSong");
	}

	public void LoadPuzzle()
	{
		Application.LoadLevelAsync("ArjunaPuzzle");
	}

	public void LoadDress()
	{
		Application.LoadLevelAsync("ArjunaDressup");
	}

	public void LoadQuiz()
	{
		Application.LoadLevelAsync("ArjunaQuiz");
	}

	public void LoadDraw()
	{
		Application.LoadLevelAsync("ArjunaColouring");
	}
}
