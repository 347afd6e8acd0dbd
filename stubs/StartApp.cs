// Stand-in for the StartApp ad SDK, not the SDK: it shows no ad and reaches no ad network; it only
// writes to the console the banner that would be shown.
namespace StartApp {

public class StartAppWrapper {
	public enum BannerType { AUTOMATIC }
	public enum BannerPosition { BOTTOM }

	public static void addBanner (BannerType type, BannerPosition position) {
		System.Console.WriteLine("banner: " + type + " at " + position);
	}
}

}
