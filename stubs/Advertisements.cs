// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). There is no ad network here:
// an ad is never ready, so the game never shows one.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// The game id is ignored here, where Unity Ads would start initialising with it.
        /// </summary>
        public static void Initialize(string gameId) { }
        public static bool isReady() => false;
        public static void Show() { }
    }
}
