// Stand-in for the StartApp ad service (outside code, not rebuilt): loads, shows and places ads only by
// printing what it would show.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { AUTOMATIC }
        public enum BannerPosition { BOTTOM }

        public static bool adLoaded { get; private set; }
        public static int adsShown { get; private set; }
        public static string banner { get; private set; }

        public static void loadAd()
        {
            adLoaded = true;
            Console.WriteLine("Ad loaded");
        }

        // Shows the loaded ad once; with none loaded nothing shows.
        public static void showAd()
        {
            if (!adLoaded) return;
            adLoaded = false;
            adsShown++;
            Console.WriteLine("Ad shown");
        }

        public static void addBanner(BannerType type, BannerPosition position)
        {
            banner = type + " " + position;
            Console.WriteLine("Banner added: " + banner);
        }
    }
}
