// Stand-in for the Vungle video ad network (see VideoAdsStandIn).
public class VungleVideoAds : VideoAdsStandIn
{
}
