// Stand-in for the ad and in-app purchase service: it answers unpaid.
public class Elnovexlocal {
	public static bool Ads_purchase;
}
