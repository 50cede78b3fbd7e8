/*
 * A reaction-timing game: after a short countdown a counter climbs from 0 at 500 per second, and
 * the first touch stops it. RestartGame sets the round up and starts the countdown. Update then
 * runs the countdown, advances the counter and grades the stopped value with GetRange against a
 * random target.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainGame : MonoBehaviour
{

    float m_value;
    bool m_hasStarted = false;
    bool m_active = false;
    int m_target;

   public Text m_valueTextBox;
   public Text m_targetTextBox;
   public Text m_resultsTextBox;
    public Text m_statusTextBox;

    public GameObject m_startGameButton;
    public GameObject m_shareButton;

    // Use this for initialization
    void Start ()
    {
        AdmobAd.Instance().LoadInterstitialAd();
        m_shareButton.SetActive(false);
    }

    void Awake()
    {
        AdmobAd.Instance().LoadInterstitialAd();
        m_shareButton.SetActive(false);
    }

    bool m_startCountDown = false;

    float m_countDown = 3.5f;
	void Update ()
    {
        // Touches during the countdown are ignored. A touch after it clears m_active, and the
        // else-if branch below grades the round in this same frame.
        if(Input.touchCount > 0 && m_hasStarted && !m_startCountDown)
        {
            m_active = false;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        if (m_startCountDown)
        {
            m_countDown -= Time.deltaTime;
            m_valueTextBox.text = "Get Ready!";
            // The cast truncates, so starting from 3.5 the status box shows 3, 2, 1 and then 0.
            // The early return keeps the counter still until the countdown drops below zero.
            m_statusTextBox.text = ((int)m_countDown).ToString();
            if (m_countDown >= 0)
            {
                return;
            }
            m_statusTextBox.text = string.Empty;
            // Resetting here lets the next RestartGame begin again from 3.5.
            m_countDown = 3.5f;
            m_startCountDown = false;
        }

        if(m_active)
        {
            // At 500 per second the counter reaches 1000 about two seconds after the countdown
            // ends.
            m_value += Time.deltaTime * 500;

            if(m_value >= 1000)
            {
                // Clearing m_hasStarted here keeps the grading branch from running for a missed
                // round.
                m_hasStarted = false;
                m_resultsTextBox.text = "Missed!";
                m_startGameButton.SetActive(true);
                m_active = false;
            }
        }
        else if (m_hasStarted)
        {
            m_hasStarted = false;
            switch (GetRange())
            {
                case ValueRange.PERFECT:
                    m_resultsTextBox.text = "PERFECT!!!";
                    break;
                case ValueRange.LUCKY:
                    m_resultsTextBox.text = "Lucky!!";
                    break;
                case ValueRange.CLOSE:
                    m_resultsTextBox.text = "Close!!";
                    break;
                case ValueRange.TOO_BAD:
                    m_resultsTextBox.text = "Too Bad!";
                    break;
            }
            m_startGameButton.SetActive(true);
            m_shareButton.SetActive(true);
        }
    }

    public void RestartGame()
    {
        m_value = 0;
        m_active = true;
        // The integer overload excludes the upper bound, so the target is 0 to 1000 inclusive.
        m_target = Random.Range(0, 1001);
        m_hasStarted = true;
        m_targetTextBox.text = m_target.ToString();
        m_resultsTextBox.text = string.Empty;
        m_valueTextBox.text = "0";
        m_startCountDown = true;
        m_startGameButton.SetActive(false);
        m_shareButton.SetActive(false);
    }


    public void FacebookShare()
    {
       // The post text reuses whatever the results box currently shows.
       FacebookSNS.Instance().PostScreenShot("I got "+m_resultsTextBox.text +" Can You Get Perfect?");
    }

    IEnumerator PostFBScreenshot()
    {
        yield return new WaitForEndOfFrame();
    }

    public void ScreenshotResult(string _res)
    {
        m_resultsTextBox.text = _res;
    }

    void OnGUI()
    {
        m_valueTextBox.text = ((int)m_value).ToString();
    }

    /// <summary>
    /// For example, with target 500, a value of 512.7 truncates to 512, which fails the +5 test and
    /// passes +20, so it is CLOSE. Below the target the float is compared without truncation, so
    /// 494.6 misses the -5 LUCKY band.
    /// </summary>
    ValueRange GetRange()
    {
        if((int)m_value == m_target)
            return ValueRange.PERFECT;
        if(m_value >= m_target)
        {
            if ((int)m_value <= m_target + 5)
                return ValueRange.LUCKY;
            if ((int)m_value <= m_target + 20)
                return ValueRange.CLOSE;
        }
        else if(m_value <= m_target)
        {
            if (m_value >= m_target - 5)
                return ValueRange.LUCKY;
            if (m_value >= m_target - 20)
                return ValueRange.CLOSE;
        }
        return ValueRange.TOO_BAD;
    }
}
