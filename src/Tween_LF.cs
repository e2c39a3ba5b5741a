/*
 * Holds the level's resume panel, and Awake exposes the newest instance as myScript. Each reward
 * method raises arrows or seconds, then hides the panel and logs both totals.
 */
using UnityEngine;

public class Tween_LF : MonoBehaviour
{
    public static Tween_LF myScript;
    public int arrows;
    public int seconds;

    void Awake()
    {
        myScript = this;
    }

    public void AfterSaveChar()
    {
        gameObject.SetActive(false);
        Debug.Log("Level resumed: " + arrows + " arrows, " + seconds + " seconds");
    }

    public void AfterAddingArrows()
    {
        arrows += 5;
        AfterSaveChar();
    }

    public void AfterAddingTime()
    {
        seconds += 30;
        AfterSaveChar();
    }
}
