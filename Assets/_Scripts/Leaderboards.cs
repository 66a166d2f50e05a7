/*
 * Fills six UI text slots with the game's top rankers. Start builds a ScoreBoardService from
 * Constant's keys and asks for the top 6. The nested callback writes "name = score" into the slot
 * whose index matches each returned entry, and an exception is only logged.
 */
using System;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.game;
using UnityEngine;
using AssemblyCSharp;

public class Leaderboards : MonoBehaviour {

    ServiceAPI sp;
    ScoreBoardService scoreBoardService;
    Constant cons = new Constant();
    ScoreBoardResponse callBack = new ScoreBoardResponse();
    public double userScore;
    
    public string success;

    // Use this for initialization
    void Start () {
        sp = new ServiceAPI(cons.apiKey, cons.secretKey);
        scoreBoardService = sp.BuildScoreBoardService();
        scoreBoardService.GetTopNRankers(cons.gameName, 6, new UnityCallBack());
   }
	
	// Update is called once per frame
	void Update () {
        
    }

    public class UnityCallBack : App42CallBack
    {
        /// <summary>
        /// The slots are looked up by name when the callback is created inside Start, so the six
        /// Text objects must already exist in the scene at that point.
        /// </summary>
        public GameObject[] text = new GameObject[]
        {
            GameObject.Find("Text 1"), GameObject.Find("Text 2"), GameObject.Find("Text 3"),
            GameObject.Find("Text 4"), GameObject.Find("Text 5"), GameObject.Find("Text 6")
        };
        public void OnSuccess(object response)
        {
                Game game = (Game)response;
                // Entry i goes to slot i, which is why the request size of 6 matches the six
                // slots.
                for (int i = 0; i < game.GetScoreList().Count; i ++)
                {
                    text[i].gameObject.GetComponent<UnityEngine.UI.Text>().text = game.GetScoreList()[i].GetUserName() + " = " + game.GetScoreList()[i].GetValue();
                }
        }
        public void OnException(Exception e)
        {
            Debug.Log("Exception : " + e);
        }
    }

}
