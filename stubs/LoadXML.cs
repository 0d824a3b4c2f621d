// Stand-in for the publisher's promo feed (LoadXML): the feed serves no promo here.
using UnityEngine;

public class LoadXML
{
	public static Texture2D promoImage;
	public static string imgLinkTo = "";
}
