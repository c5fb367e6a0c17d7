// Stand-ins for the outside packages the scripts call: Google Play Games (sign-in, achievements,
// leaderboards), the ad wrapper, Realistic Car Controller (RCC_CarControllerV3, RCC_Settings,
// VehicleCamera) and the HUD text package (bl_HUDText). None of them reaches a service, shows an
// ad or drives a car: they keep what they are given and print what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>Signs the local user in at once and keeps what is reported.</summary>
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public bool authenticated { get; private set; }
        public ILocalUser localUser => this;

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            callback(true);
        }

        public void ShowAchievementsUI() => Console.WriteLine("Achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")));
        public void ShowLeaderboardUI() => Console.WriteLine("Leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
    }
}

namespace UnityEngine.Advertisements
{
    public class Ads
    {
        private static readonly Ads instance = new Ads();
        public static Ads GetInstance() => instance;
        public void ShowInterstitialFirst() => Console.WriteLine("Ad: an interstitial ad would show here");
    }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl;
    public float engineTorque;
    public float maxspeed;
}

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();
    public bool useAccelerometerForSteering;
}

public class VehicleCamera : MonoBehaviour
{
    public float distance;
    public float height;
}

public class bl_HUDText : MonoBehaviour
{
    public void NewText(HUDTextInfo info)
        => Console.WriteLine($"HUD text: {info.Text} over {info.Target.gameObject.name} ({info.Color}, size {info.Size}, {info.VerticalPositionOffset} up)");
}

public static class bl_UHTUtils
{
    public static bl_HUDText GetHUDText => Engine.Active().Select(g => g.GetComponent<bl_HUDText>()).FirstOrDefault(h => h != null);
}

public class HUDTextInfo
{
    public Transform Target;
    public string Text;
    public int Size;
    public Color Color;
    public float VerticalPositionOffset;

    public HUDTextInfo(Transform target, string text)
    {
        Target = target;
        Text = text;
    }
}
