/*
 * At scene start, checks whether the App42 leaderboard can be reached. It initializes the SDK with
 * the keys from Constant and requests the top rankings, and the nested callback sets
 * Variables.isConnect to true on success or false on an exception.
 */
using UnityEngine;
using System;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;
using AssemblyCSharp;

public class CameraMenu : MonoBehaviour {
    ServiceAPI sp;
    ScoreBoardService scoreBoardService;
    Constant cons = new Constant();
    ScoreBoardResponse callBack = new ScoreBoardResponse();

    public string success;

    // Use this for initialization
    void Start () {
        // Cleared before the request so the flag stays false until a success reply arrives,
        // instead of keeping the default true from Variables.
        Variables.isConnect = false;

        App42API.Initialize(cons.apiKey, cons.secretKey);
        App42Log.SetDebug(true);
        ScoreBoardService scoreBoardService = App42API.BuildScoreBoardService();
        scoreBoardService.GetTopRankings(cons.gameName, new UnityCallBack());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public class UnityCallBack : App42CallBack
    {
        public void OnSuccess(object response)
        {
            Variables.isConnect = true;
        }
        public void OnException(Exception e)
        {
            Variables.isConnect = false;
        }
    }
}
