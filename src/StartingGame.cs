/*
 * Keeps a single instance alive across scene loads. Every 0.05 seconds it finds HomeScript and
 * sends StartGame while PlayGame is set and HomeMenu reports no game over.
 */
using UnityEngine;

public class StartingGame : MonoBehaviour {
	public static bool PlayGame;
	public static bool GameOver;
	public GameObject HomeMenuScript;
	public GameObject firetruck;
	public static StartingGame Instance {get ; set;}

	// Use this for initialization
	void Start () 
	{
		InvokeRepeating ("RepeatThis", 0, .05f);
	}
	public void Awake()
	{
		DontDestroyOnLoad (this);
		// When a reloaded scene brings a second copy, that copy destroys itself.
		if (FindObjectsOfType(GetType()).Length > 1)Destroy(gameObject);		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void RepeatThis()
	{
		HomeMenuScript = GameObject.Find ("HomeScript");
		GameOver = HomeMenuScript.GetComponent<HomeMenu>().GameOver;
		if (PlayGame && !GameOver) 
		{
			HomeMenuScript.SendMessage ("StartGame");
		}
	} 
	void True()
	{
		PlayGame = true;
	}
}
