/*
 * Persistent seconds counter used to space out video ads. time1 starts at 60 so the first check
 * passes, and ResetTimer zeroes it and restarts the one-second ticks.
 */
using UnityEngine;

public class TestTimer : MonoBehaviour
{
    public static int time1 = 60;
    public static TestTimer instance;

    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        InvokeRepeating("Timer", 1, 1);
    }

    public void Timer()
    {
        time1++;
    }

    void Update()
    {
 
    }
    public void ResetTimer()
    {
        CancelInvoke("Timer");
        time1 = 0;
        InvokeRepeating("Timer", 1, 1);
    }
}
