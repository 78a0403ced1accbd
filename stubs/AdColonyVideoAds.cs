// Stand-in for the AdColony video ad network (see VideoAdsStandIn).
public class AdColonyVideoAds : VideoAdsStandIn
{
}
