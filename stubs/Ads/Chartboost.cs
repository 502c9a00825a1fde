// Stand-in for the Chartboost ad plug-in's binding: no ad network. Interstitials are cached and
// shown as printed lines, and a shown ad closes at once.
using System;
using System.Collections.Generic;

namespace Chartboost
{
    public static class CBBinding
    {
        static readonly HashSet<string> cached = new HashSet<string>();

        public static void cacheInterstitial(string location)
        {
            cached.Add(location);
            Console.WriteLine("Chartboost: caches interstitial " + location);
        }

        public static bool hasCachedInterstitial(string location)
        {
            return cached.Contains(location);
        }

        public static void showInterstitial(string location)
        {
            cached.Remove(location);
            Console.WriteLine("Chartboost: shows interstitial " + location);
        }

        public static bool isImpressionVisible()
        {
            return false;
        }
    }
}
