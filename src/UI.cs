/*
 * Writes game numbers into TextMeshPro labels in fixed formats; Awake binds only the score label,
 * from the first child.
 */
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class UI : MonoBehaviour
{
    // Score UI text
    public TextMeshProUGUI UI_Score;
    public TextMeshProUGUI UI_HighScore;
    // Count UI text
    public TextMeshProUGUI UI_KeyNum;
    //timer UI text
    public TextMeshProUGUI UI_Time;
    private void Awake()
    {
        UI_Score = transform.GetChild(0).GetComponent<TextMeshProUGUI>();
    }

    public void DisplayScore(float score)
    {
        if(score < 1000)
        {
            // The cast truncates, so 7.9 shows "007"; values of 1000 or more are capped at "999".
            UI_Score.text = ((int)score).ToString("D3");
        }
        else
        {
            UI_Score.text = (999).ToString("D3");
        }
    }
    public void DisplayHighScore(float score)
    {
        if (score < 1000)
        {
            UI_HighScore.text = ((int)score).ToString("D3");
        }
        else
        {
            UI_HighScore.text = (999).ToString("D3");
        }
    }
    public void DisplayKeyNumber(int keyNumber)
    {
        // Not capped, so 1234 shows all four digits.
        UI_KeyNum.text = keyNumber.ToString("D3");
    }
    public void DisplayTime(float t)
    {
        // Three decimals, so 1.5 shows "1.500".
        UI_Time.text = t.ToString("f3");
    }
}
