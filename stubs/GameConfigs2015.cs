// Stand-in for the publisher's ad kit (GameConfigs2015): no ad network or share sheet here, so the
// video ad and the share are printed.
using UnityEngine;

public class GameConfigs2015 : MonoBehaviour
{
	public static GameConfigs2015 mee;

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	public static void ShowVideoAd()
	{
		print("ad: video");
	}

	public void Share()
	{
		print("share: the game");
	}
}
