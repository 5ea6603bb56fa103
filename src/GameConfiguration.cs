/// <summary>
/// Static start-up settings; totalNumberOfLevel sizes the Level children Program.Play builds.
/// </summary>
public class GameConfiguration {
	public static bool TestMode=false;
	public static int defaultUnlockedLevels=1;
	public static int totalNumberOfLevel=10;
}
