// Stand-in for the publisher's ad kit (gameConfigs): no ad network here, so each page's ad action is
// printed, and none once no-ads is bought.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const string MENU_page = "MENU_page";
	public const string INGAME_page = "INGAME_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
	// The saved-data key under which a bought no-ads is kept as "true".
	public static string NoAdsDone = "NoAdsDone";
	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	public void runActions(string page)
	{
		if (PlayerPrefs.GetString(NoAdsDone) != "true")
			print("ad: " + page);
	}

	public void hideGplusBar()
	{
		print("ad: G+ bar hidden");
	}
}
