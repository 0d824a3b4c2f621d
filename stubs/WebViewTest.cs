// Stand-in for the publisher's more-games web view (WebViewTest): it is never showing here.
public class WebViewTest
{
	public static bool ismoreGamesShowing;
}
