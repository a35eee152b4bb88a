// Stand-in for the GSSdk ad service: shows no ad; keeps the last sequence asked for and whether the banner shows.
public class GSSdk
{
	public static GSSdk Instance = new();
	public int sequence;
	public bool banner;

	public void ShowSequence(int sequence) { this.sequence = sequence; }

	public void ShowBanner() { banner = true; }

	public void HideBanner() { banner = false; }
}
