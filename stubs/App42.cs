// Stand-in for the App42 cloud SDK: its score board is the file named by APP42_SCORES, a game,user,score a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.shephertz.app42.paas.sdk.csharp.game;

namespace com.shephertz.app42.paas.sdk.csharp
{
    public interface App42CallBack
    {
        void OnSuccess(object response);
        void OnException(Exception e);
    }

    public static class App42API
    {
        /// <summary>
        /// Both keys are ignored in this stub; the real SDK uses them to sign its requests.
        /// </summary>
        public static void Initialize(string apiKey, string secretKey) { }
        public static ScoreBoardService BuildScoreBoardService() => new ScoreBoardService();
    }

    public static class App42Log
    {
        /// <summary>
        /// This does nothing here, whereas in App42 it turns on SDK logging.
        /// </summary>
        public static void SetDebug(bool debug) { }
    }

    public class ServiceAPI
    {
        public ServiceAPI(string apiKey, string secretKey) { }
        public ScoreBoardService BuildScoreBoardService() => new ScoreBoardService();
    }
}

namespace com.shephertz.app42.paas.sdk.csharp.game
{
    public class ScoreBoardService
    {
        public void GetTopRankings(string gameName, App42CallBack callBack) => GetTopNRankers(gameName, int.MaxValue, callBack);

        public void GetTopNRankers(string gameName, int max, App42CallBack callBack)
        {
            var board = Environment.GetEnvironmentVariable("APP42_SCORES");
            if (!File.Exists(board))
            {
                callBack.OnException(new IOException("App42 cloud can't be reached"));
                return;
            }
            var scores = File.ReadLines(board).Select(line => line.Split(',')).Where(f => f[0] == gameName)
                .GroupBy(f => f[1], f => double.Parse(f[2])).Select(g => new Game.Score(g.Key, g.Max()))
                .OrderByDescending(s => s.GetValue()).Take(max).ToList();
            if (scores.Count == 0)
            {
                callBack.OnException(new Exception("No scores for game " + gameName));
                return;
            }
            callBack.OnSuccess(new Game(scores));
        }
    }

    public class Game(List<Game.Score> scores)
    {
        public List<Score> GetScoreList() => scores;

        public class Score(string userName, double value)
        {
            public string GetUserName() => userName;
            public double GetValue() => value;
        }
    }
}
