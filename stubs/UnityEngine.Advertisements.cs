// Stand-in for the ad service (UnityEngine.Advertisements): shows nothing, prints the placement and
// reports the ad as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine("Ad: placement " + placementId + " shown (stand-in, nothing on screen), watched to the end");
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
