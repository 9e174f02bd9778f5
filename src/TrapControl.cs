/// <summary>
/// Four shared static switches, false until set; tests set them by field name.
/// </summary>
public class TrapControl {

	public static bool trap1Off, trap2Off, trap3Off, trap4Off;
}
