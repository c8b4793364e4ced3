// Stand-ins of outside services that the game calls: Discord's Rich Presence wrapper and the AdMob ad service.
// Neither can be had here; they only let the game's scripts run.
public class DiscordRpc
{
    public class RichPresence
    {
    }
}

public class admob_ads
{
    public static void show_ad()
    {
        UnityEngine.Engine.Print("ad asked for (stand-in: no ad is shown)");
    }
}
