/*
 * Keeps game-wide state in one persistent object: the current level, the unlocked level count, the
 * test flag, the game mode and why a level failed. The instance getter finds or creates the
 * object, and Awake keeps the first one and destroys duplicates. Completing a level advances it,
 * raises the unlocked count and saves that count to PlayerPrefs.
 */
using UnityEngine;


public class GameManager : MonoBehaviour {

	#region enums

	public enum LevelFailedReason
	{
		NotFailed=0,
		Crashed,
		TimeUp
	}
	public enum GameModes
	{
		free_mode=0,
		stunt_mode,
		waypoint_mode
		
	}
	#endregion
	
	#region fields
	
	// singleton reference
	private static GameManager _instance;
	
	public  LevelFailedReason	levelFailedby;
	public GameModes gameMode;
	// player level
	private int level = 1;
	// number of levels unlocked
	private int unlockedLevel = 1;
	
	
	private bool testMode_=false;
	
	
	// is game active ?
	public static bool isActive
	{
		get { return _instance != null; }
	}
	#endregion	
	#region singleton
	
	/// <summary>
	/// Looks for an existing GameManager first. Only when none exists does it create a persistent
	/// object and call InitGame, so an instance found in the scene keeps its field defaults.
	/// </summary>
	public static GameManager instance {
		get {
			if( _instance==null)
			{
				_instance = FindObjectOfType( typeof(GameManager) ) as GameManager; 
				
				if( _instance==null)
				{
					GameObject go = new GameObject("_gamemanager"); 	
					DontDestroyOnLoad(go); 
					_instance=go.AddComponent<GameManager>();
					_instance.InitGame();
				}
			}
			return _instance;
		}
	}
	
	
	
	
	#endregion	
	#region properties
	
	public int Level 
	{
		get{
				return level;
		} 	
		set {
				level=value;	
		}
	}
	
	public bool TestMode
	{
		get{
			return testMode_;	
		}
		set{
			testMode_=value;	
		}
	}
	public int UnlockedLevel
	{
		get {
				return unlockedLevel;
		}
		set {
				unlockedLevel = value;
		}
	}
	
	#endregion
	#region MonoBehaviour callbacks
	void Awake()
	{
		// The first instance survives scene loads; any later copy destroys its whole GameObject.
		if( _instance==null)
		{
			_instance=this;
			DontDestroyOnLoad(this); 		
		}
		else
		{
			if(this!=_instance)
				Destroy(this.gameObject); 
		}
	}
	void InitGame(){
		testMode_=GameConfiguration.TestMode;
		level=1;
		unlockedLevel=PlayerPrefs.GetInt(GameConstants.keyForLevel, GameConfiguration.defaultUnlockedLevels); 
	}
	#endregion
	
	#region add functions
	public void NextLevel(){
		// Stops at the configured total, so with 10 levels, level 10 stays 10.
		if(GameConfiguration.totalNumberOfLevel > level){
			level++;
		}
	}
	public void PreviousLevel(){
		if(level>1){
			level--;
		}
	}
	
	/// <summary>
	/// Advances first, so completing level 3 of 10 sets level to 4 and raises unlockedLevel to 4
	/// if it was lower.
	/// </summary>
	public void LevelCompleted(){
		NextLevel();
		if(level>unlockedLevel){
			unlockedLevel=level;	
		}
		persistValues();
	}
	
	private void persistValues(){
		//persist datato the local storage.
		PlayerPrefs.SetInt(GameConstants.keyForLevel,unlockedLevel);
	}
	
	public bool isCurrenLevelLocked(){
		if(level>unlockedLevel){
			return true;
		}
		else {
			return false;	
		}
	}

	#endregion
}
