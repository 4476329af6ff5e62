/*
 * Thin wrapper over GameCenterBinding: Start signs the local player in when Game Center is
 * available, and the other methods show all-time leaderboards (the default one or "dragndash"),
 * show achievements or reset them.
 */
using System;
using UnityEngine;

[Serializable]
public class gamecenter : MonoBehaviour
{
	public virtual void Start()
	{
		if (GameCenterBinding.isGameCenterAvailable())
		{
			GameCenterBinding.authenticateLocalPlayer();
		}
	}
	
	public virtual void getScores()
	{
		GameCenterBinding.showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope.AllTime);
	}
	
	public virtual void getACH()
	{
		GameCenterBinding.showAchievements();
	}
	
	public virtual void resetACH()
	{
		GameCenterBinding.resetAchievements();
	}
	
	public virtual void getScoresDD()
	{
		GameCenterBinding.showLeaderboardWithTimeScopeAndLeaderboard(GameCenterLeaderboardTimeScope.AllTime, "dragndash");
	}
}
