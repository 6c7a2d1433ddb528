/// <summary>
/// Static flags, one for each of ten stickers, marking which are owned.
/// </summary>
public class DataStickers {

	public static bool[] stickers = new bool[10];
}
