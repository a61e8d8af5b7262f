// Stand-in for the Heyzap ads SDK: a plain ad service that shows nothing. It only counts what it
// was asked, so a host can see that the game started it and asked for interstitials.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        /// <summary>The publisher id it was started with, or null before Start.</summary>
        public static string publisherId;

        public static void Start(string publisher_id, int options) { publisherId = publisher_id; }
    }

    public static class HZInterstitialAd
    {
        public static int fetches, shows;

        public static void Fetch() { fetches++; }
        public static void Show() { shows++; }
    }
}
