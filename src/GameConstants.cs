public class GameConstants {
	// the chosen car's 1-based number
	public static int SelectedVehicle=1;
	public static string keyForLevel="unlockedLevel";
}
