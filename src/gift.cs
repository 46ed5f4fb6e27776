/*
 * Runs an hourly free-coin gift whose last claim time is kept in PlayerPrefs under "time" as a
 * DateTime string. Start calls getTime, which shows prompt and hides native once at least an hour
 * separates that time from now, and does the reverse otherwise. While native is shown, Update
 * writes the remaining minutes and seconds into its UILabel and swaps to prompt when they reach
 * zero. giftClick pays 100 coins and restarts the hour when getTime allows it, and otherwise
 * reports the wait.
 */
using UnityEngine;
using System;

public class gift : MonoBehaviour
{
    public GameObject prompt;
    public GameObject native;
    private float timer = 0;
    private string lasttime;
    TimeSpan oneHour = new TimeSpan(0, 1, 0,0); 
    void Start () {
        getTime();
    }
    void Update()
    {
        if (native.active)
        {
            timer += Time.deltaTime;
            if (timer < 1)

            {
                timer = 0;
                // Remaining time is the stored time plus one hour, less now; it is negative once
                // the hour has run out, as when it ran out with no frame near the zero crossing.
                DateTime DT = Convert.ToDateTime(lasttime);
                TimeSpan due = new TimeSpan(DT.Ticks) + oneHour;
                TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
               TimeSpan count= due.Subtract(now);
                // Minutes and seconds are not zero-padded, so 5 min 3 s shows as 5:3.
                native.GetComponent<UILabel>().text =  count.Minutes + ":" + count.Seconds;
                if (count.Minutes <= 0 && count.Seconds <= 0)
                {
                    prompt.SetActive(true);
                    native.SetActive(false);
                }
                else
                {
                    prompt.SetActive(false);
                    native.SetActive(true);
                }
            }
        }
    }
    bool getTime()
    {
       // With no stored time, now is saved, so the gap is zero and the first gift is an hour away.
       lasttime = PlayerPrefs.GetString("time", string.Empty);
        if (lasttime==string.Empty)
        {
            // Saved in the current culture's DateTime format, which Convert.ToDateTime parses back
            // with that same culture.
            PlayerPrefs.SetString("time", DateTime.Now + string.Empty);
            lasttime = DateTime.Now + string.Empty;
        }

        DateTime DT = Convert.ToDateTime(lasttime);
        TimeSpan last = new TimeSpan(DT.Ticks);
        TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
        // Duration makes the gap absolute, so a stored time more than an hour ahead of the clock
        // also counts as ready.
        TimeSpan count = now.Subtract(last).Duration();
       
        // Example: a 59-minute gap has Days 0 and Hours 0, so it waits; a 61-minute gap has Hours
        // 1, so the gift is ready.
        if (count.Days > 0)
        { 
            prompt.SetActive(true);
            native.SetActive(false);
            
            return true;
        }
        else if (count.Hours > 0)
        {
            prompt.SetActive(true);
            native.SetActive(false);
           
            return true;
        }
        else
        {
            prompt.SetActive(false);
            native.SetActive(true);
            return false;
        }
   
    }
    public void giftClick()
    {
       if(getTime())
        {
            // Adds 100 to the coin count kept in PlayerPrefs, then refreshes the shown coin label.
            PlayerPrefs.SetInt("qiongguangdan", PlayerPrefs.GetInt("qiongguangdan") + 100);
            welcomeCtrl._me.UpdateCoinLabel();
            // Saving the current time restarts the one-hour wait.
            PlayerPrefs.SetString("time", DateTime.Now + string.Empty);
            lasttime = DateTime.Now + string.Empty;
            reminderCtrl._me.showOKReminder("Get 100 coins!!");
            shopalarm._me.ClickShop();
            prompt.SetActive(false);
            native.SetActive(true);
            native.GetComponent<AudioSource>().Play();
        }
        else
        {

            prompt.SetActive(false);
        lasttime = PlayerPrefs.GetString("time", string.Empty);
        if (lasttime == string.Empty)
        {
            PlayerPrefs.SetString("time", DateTime.Now + string.Empty);
        }

        DateTime DT = Convert.ToDateTime(lasttime);
        TimeSpan due = new TimeSpan(DT.Ticks) + oneHour;
        TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
        // Example: 20 minutes after the stored time, due is 40 minutes ahead, so the message reads
        // 40:0.
        TimeSpan count = now.Subtract(due).Duration();
        reminderCtrl._me.showReminder("Please wait "+count.Minutes+":"+count.Seconds+"for next gift!!");

        }
    }
}
