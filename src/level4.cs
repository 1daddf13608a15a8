/// <summary>
/// Mission 4 controller: as level3, but no win once a civilian died.
/// </summary>
public class level4 : level3 {
	public static bool checkpause;
	public static bool civildeath;

	protected override int Mission () { return 4; }
	protected override bool Paused () { return checkpause; }
	protected override bool Won () { return !civildeath && base.Won (); }
}
