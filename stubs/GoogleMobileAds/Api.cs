// Stand-in for the Google Mobile Ads plugin's types (not the plugin itself): the ones that the
// interfaces in src/GoogleMobileAds/Common name, with no more than their callers use.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
