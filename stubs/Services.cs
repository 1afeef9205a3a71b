// Stand-ins for the ad service (AdsMix), the game services' sign-in, leaderboards and
// achievements (LMGameSocial), and Twitter and Facebook sign-in: no one is signed in and no ad
// is served; each call is logged.
using UnityEngine;

public class AdsMix
{
    private static AdsMix m_instance;

    public static AdsMix GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new AdsMix();
        }
        return m_instance;
    }

    public void ShowInterstitial()
    {
        Debug.Log("AdsMix: no ad to show");
    }
}

public class LMGameSocial
{
    private static LMGameSocial m_instance;

    public static LMGameSocial GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new LMGameSocial();
        }
        return m_instance;
    }

    public void Authenticate()
    {
        Debug.Log("LMGameSocial: sign-in failed, no game service");
    }

    public void UnlockPowerAchievement()
    {
        Debug.Log("LMGameSocial: achievement not sent, not signed in");
    }

    public void ShowLeaderboardUI()
    {
        Debug.Log("LMGameSocial: no leaderboard, not signed in");
    }

    public void ShowAchievementsUI()
    {
        Debug.Log("LMGameSocial: no achievements, not signed in");
    }
}

public class TwitterHandler
{
    private static TwitterHandler m_instance;

    public static TwitterHandler GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new TwitterHandler();
        }
        return m_instance;
    }
}

public class FacebookHandler
{
    private static FacebookHandler m_instance;

    public static FacebookHandler GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new FacebookHandler();
        }
        return m_instance;
    }
}
