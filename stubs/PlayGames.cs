// Stand-in for the Google Play Games sign-in and achievements service (namespace GooglePlayGames): sign-in
// succeeds for the local player, reported achievements are kept by id with their progress, and the achievements
// screen prints them. Written from the game's calls; it is not the service's code.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        /// <summary>Progress by achievement id, as reported.</summary>
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

        public static void Activate() => Social.Active = Instance;

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback) => callback(true);

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Achievements[achievementID] = progress;
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            foreach (var achievement in Achievements)
                Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + "%");
        }
    }
}
