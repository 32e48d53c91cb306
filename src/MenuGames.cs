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
	/// OpenSingSong opens cow mode; OpenSingSongBird and OpenSingHuman open sing-song mode, where
	/// the birds and singers are. Each adds Autorotate to the loading logo and loads SingSong one
	/// second later.
	/// </summary>
	public void OpenSingSong()
	{
		SingSongController.loadSingASongBirdMode = false;
		loadingLogo.AddComponent<Autorotate>();
		Invoke("LoadSingSongGame", 1.0f);
	}

	public void OpenSingSongBird()
	{
		SingSongController.loadSingASongBirdMode = true;
		loadingLogo.AddComponent<Autorotate>();
		Invoke("LoadSingSongGame", 1.0f);
	}

	public void OpenSingHuman()
	{
		SingSongController.loadSingASongBirdMode = true;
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
