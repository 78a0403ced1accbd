// Stand-in for the Applifier video ad network (see VideoAdsStandIn).
public class ApplifierVideoAds : VideoAdsStandIn
{
}
