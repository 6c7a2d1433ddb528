/// <summary>
/// Static save data: diamond count, selected skin index, bought flag per skin (30).
/// </summary>
public class DataBase {

	public static int diamonds;
	public static int skinSelected;
	public static bool[] boughtSkins = new bool[30];
}
