/*
 * Counts down to a due time and draws the remaining time on a label, a progress bar and
 * running/complete icons. startProgress derives leftTime from dueTime through
 * Utils.dueTimeToLeftTime and starts a one-second System.Timers.Timer. Each tick is queued onto
 * the main thread, decrements leftTime, re-derives it from dueTime when it hits zero, redraws, and
 * runs onComplete.action once time is really up. Pausing the application stops the timer, and
 * resuming recomputes leftTime from dueTime so time spent in the background is not lost.
 * stopProgress halts the count, and OnDestroy releases the timer.
 */
using System;
using System.Timers;
using UnityEngine;

public class TimeBar : MonoBehaviour
{
    //---------------------------------------------------------
    public UILabel timeLabel = null;
    public UIProgressBar progress = null;

    public long dueTime;
    /// <summary>
    /// Used as the denominator for the progress bar. The bar is only updated while this is above
    /// zero.
    /// </summary>
    public long totalTime = 1;
    public long leftTime;
    /// <summary>
    /// When true the bar drains from full as time passes, instead of filling up.
    /// </summary>
    public bool inverse;
    public bool hideWhenDisable;

    public OnComplete onComplete = new OnComplete();
    public WhenRunning running = new WhenRunning();

    Timer _timer;
    bool _runningBeforePause;

    public enum kTimeStyle
    {
        smartChinese,
        hourMin,
        hourMinSec,
        dayHourMin
    }

    public kTimeStyle timeStyle;


    //------------------------------------------------------------
    // To enhance timing accuracy when pausing and going background
    //------------------------------------------------------------

    protected void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            // Records whether the timer was running, so that resuming restarts it only in that
            // case.
            _runningBeforePause = _timer != null && _timer.Enabled;
            if (_timer != null)
            {
                _timer.Stop();
            }
        }
        else
        {
            // The recomputation and restart are queued onto the main thread like the ticks, so
            // leftTime is only changed there.
            Loom.QueueOnMainThread(() => {
                leftTime = Utils.dueTimeToLeftTime(dueTime);
                if (_timer != null && _runningBeforePause)
                {
                    _timer.Start();
                }
            });
        }
    }

    protected void OnApplicationFocus(bool focus)
    {
    }

    //------------------------------------------------------------


    protected void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {


    }



    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer = null;
        }
    }

    [Serializable]
    public class OnComplete
    {
        public UISprite icon;      
        public string text;
        public GameObject activeObj;
        public System.Action onClick;
        public System.Action action;
    }

    [Serializable]
    public class WhenRunning
    {
        public UISprite icon;      
        public string text;
        public System.Action onClick;
    }

    //---------------------------------------------------------
    public void startProgress(long dueTime)
    {
        gameObject.SetActive(true);

        this.dueTime = dueTime;
        leftTime = Utils.dueTimeToLeftTime(dueTime);

        if (leftTime > 0)
        {
            if (_timer == null)
            {
                // Created once and reused by later startProgress calls. The Elapsed handler is
                // attached only here, so repeated calls do not stack handlers.
                _timer = new Timer(1000);   
                _timer.AutoReset = true;
                _timer.Elapsed += new ElapsedEventHandler(update_1s);                
            }
            _timer.Start();
        }
        else
        {
            // Negative results are clamped to 0, and the completion action runs at once, before
            // the display switches to its completed state.
            leftTime = 0;
            if (_timer != null)
            {
                _timer.Stop();
            }

            if (onComplete.action != null)
            {
                onComplete.action();
            }
        }

        refreshDisplay();
    }

    public void stopProgress()
    {
        if (_timer != null)
        {
            _timer.Stop();
        }

        if (hideWhenDisable)
        {
            // Without hideWhenDisable the bar stays visible, frozen at its last value.
            gameObject.SetActive(false);
        }
    }

    private void update_1s(object obj, ElapsedEventArgs e)
    {
        // Elapsed fires on a thread-pool thread, so all work on leftTime and Unity objects is
        // queued to the main thread instead of being done here.
        Loom.QueueOnMainThread(() => {
            if (leftTime > 0)
            {
                leftTime--;
            }

            // When the local count reaches zero it is checked against the real clock. If counting
            // drifted ahead, the remaining seconds are restored and completion waits.
            if (leftTime <= 0)
            {
                leftTime = Utils.dueTimeToLeftTime(dueTime);
            }

            refreshDisplay();

            // The timer stops and the action runs only when the re-derived time is also zero or
            // less.
            if (leftTime <= 0)
            {
                if (_timer != null)
                {
                    _timer.Stop();
                }

                if (onComplete.action != null)
                {
                    onComplete.action();
                }
            }
        });
    }

    private void refreshDisplay()
    {
        // Unity's overloaded equality makes this true once the component is destroyed, which
        // guards queued ticks that arrive afterwards.
        if (this == null)
        {
            return;
        }

        if (leftTime > 0)
        {
            if (timeLabel != null)
            {
                // leftTime is treated as seconds. For example, 3725 becomes 1 h 2 min 5 s.
                System.TimeSpan ts = new System.TimeSpan(0, 0, (int)leftTime);
                string str = string.Empty;

                switch (timeStyle)
                {
                    case kTimeStyle.dayHourMin:
                        {
                            // Under one minute the minutes argument is forced to 1, so a running
                            // countdown never shows zero minutes.
                            if (ts.TotalMinutes < 1)
                            {
                                str = string.Format(running.text, (int)ts.TotalDays, ts.Hours, 1);
                            }
                            else
                            {
                                str = string.Format(running.text, (int)ts.TotalDays, ts.Hours, ts.Minutes);
                            }                   
                        }
                        break;
                    
                    case kTimeStyle.hourMin:
                        {
                            if (ts.TotalMinutes < 1)
                            {
                                str = string.Format(running.text, (int)ts.TotalHours, 1);
                            }
                            else
                            {
                                str = string.Format(running.text, (int)ts.TotalHours, ts.Minutes);
                            }          
                        }
                        break;

                    case kTimeStyle.hourMinSec:
                        {
                            // With 3725 seconds, running.text gets the arguments 1, 2 and 5.
                            str = string.Format(running.text, (int)ts.TotalHours, ts.Minutes, ts.Seconds);
                        }
                        break;

                    default:
                        {
                            str = timeSpanToSmartChinese(ts);
                        }            
                        break;
                }

                timeLabel.text = str;
            }

            if (progress != null && totalTime > 0)
            {
                if (inverse)
                {
                    progress.value = (float)leftTime / totalTime;
                }
                else
                {
                    // Example: totalTime 7200 and leftTime 3725 give 1 − 0.517 ≈ 0.483 normally,
                    // or 0.517 when inverse is set.
                    progress.value = 1.0f - ((float)leftTime / totalTime);
                }
            }

            if (running.icon != null)
            {
                running.icon.enabled = true;
            }
            if (onComplete.icon != null)
            {
                onComplete.icon.enabled = false;
            }
            if (onComplete.activeObj != null)
            {
                onComplete.activeObj.SetActive(false);
            }
        }
        else
        {
            if (timeLabel != null)
            {
                timeLabel.text = onComplete.text;
            }
            
            if (progress != null)
            {
                progress.value = 1.0f;
            }
            
            if (running.icon != null)
            {
                running.icon.enabled = false;
            }
            if (onComplete.icon != null)
            {
                onComplete.icon.enabled = true;
            }
            if (onComplete.activeObj != null)
            {
                onComplete.activeObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Chooses the running or the completed click callback by whether time remains.
    /// </summary>
    void OnClick()
    {
        if (leftTime > 0)
        {
            if (running.onClick != null)
            {
                running.onClick();
            }
        }
        else
        {
            if (onComplete.onClick != null)
            {
                onComplete.onClick();
            }
        }        
    }

    /// <summary>
    /// Picks Chinese or English units by Localization.language and shows the largest unit with its
    /// smaller parts. For example, 1 day 2 h 3 min gives "1d 2h 3m" and 45 min gives "45 min".
    /// Anything under a minute gives fixed text.
    /// </summary>
    public static string timeSpanToSmartChinese(TimeSpan ts)
    {
        string dsp = string.Empty;

        if ("Simplified Chinese" == Localization.language)
        {
            if (ts.TotalDays >= 1)
            {
                dsp = string.Format("{0}天{1}时{2}分", (int)ts.TotalDays, ts.Hours, ts.Minutes);
            }
            else if (ts.TotalHours >= 1)
            {
                dsp = string.Format("{0}时{1}分", (int)ts.TotalHours, ts.Minutes);
            }
            else if (ts.TotalMinutes >= 1)
            {
                dsp = string.Format("{0}分", (int)ts.TotalMinutes);
            }
            else
            {
                dsp = "少于1分钟";
            }
        }
        else
        {
            if (ts.TotalDays >= 1)
            {
                dsp = string.Format("{0}d {1}h {2}m", (int)ts.TotalDays, ts.Hours, ts.Minutes);
            }
            else if (ts.TotalHours >= 1)
            {
                dsp = string.Format("{0}h {1}m", (int)ts.TotalHours, ts.Minutes);
            }
            else if (ts.TotalMinutes >= 1)
            {
                dsp = string.Format("{0} min", (int)ts.TotalMinutes);
            }
            else
            {
                dsp = "< 1 min";
            }
        }

        return dsp;
    }
}
