/*
 * Eleven seconds after the scene starts, begins loading main_menu asynchronously; the wait counts
 * scaled game time, so a zero timeScale stalls it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class Loading_The_Game : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadingCoroutine());
    }

    IEnumerator LoadingCoroutine()
    {
        yield return new WaitForSeconds(11);
        SceneManager.LoadSceneAsync("main_menu");
    }
}
