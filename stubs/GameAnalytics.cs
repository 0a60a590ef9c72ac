// Stand-in for the GameAnalytics SDK's wrapper: keeps and prints each progression event it would send.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Undefined,
        Start,
        Complete,
        Fail
    }
}

namespace GameAnalyticsSDK.Wrapper
{
    public static class GA_Wrapper
    {
        /// <summary>The events sent: the id, such as "Complete:World1:Level2", and the score if one was given.</summary>
        public static readonly List<(string Id, int? Score)> Events = new List<(string, int?)>();

        public static void AddProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, IDictionary<string, object> fields) =>
            Send(progressionStatus, null, progression01, progression02, progression03);

        public static void AddProgressionEventWithScore(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score, IDictionary<string, object> fields) =>
            Send(progressionStatus, score, progression01, progression02, progression03);

        static void Send(GAProgressionStatus progressionStatus, int? score, params string[] progressions)
        {
            string id = string.Join(":", progressions.Where(p => p != null).Prepend(progressionStatus.ToString()));
            Events.Add((id, score));
            Console.WriteLine("GameAnalytics progression " + id + (score.HasValue ? " score " + score : ""));
        }
    }
}
