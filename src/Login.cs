/*
 * Activates Google Play Games with debug logging and starts sign-in; the callback does nothing
 * with the result.
 */
using UnityEngine;
using GooglePlayGames;

public class Login : MonoBehaviour {
    private void Start() {
        PlayGamesPlatform.Activate();
        PlayGamesPlatform.DebugLogEnabled = true;
        Social.localUser.Authenticate((bool success) => {
        });
    }

    private void Update() {
    }
}
