/*
 * Freezes game time and shows page1 while enabled; disabling restores normal speed.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject page1;

    void OnEnable()
    {
        Time.timeScale = 0.0f;
        page1.SetActive(true);
    }

    void OnDisable()
    {
        Time.timeScale = 1.0f;
    }
}
