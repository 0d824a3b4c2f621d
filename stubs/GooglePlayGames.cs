// Stand-in for the Google Play Games plug-in: GPGTurnBasedMatch.cs imports these two namespaces and
// uses nothing in them.
namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace GooglePlayGames.OurUtils { }
