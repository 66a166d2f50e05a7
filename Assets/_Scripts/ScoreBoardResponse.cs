/*
 * Logs the result of an App42 call to the Unity console, whether the call succeeds or fails with
 * an exception.
 */
using System;
using com.shephertz.app42.paas.sdk.csharp;
using UnityEngine;

namespace AssemblyCSharp
{
    public class ScoreBoardResponse : App42CallBack
    {
        public void OnSuccess(object response)
        {
            Debug.Log("Response : " + response);
        }

        public void OnException(Exception e)
        {
            Debug.Log("Exception : " + e);
        }
    }
}
