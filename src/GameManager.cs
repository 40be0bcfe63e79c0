using UnityEngine;

public class GameManager : MonoBehaviour
{
    // UI Lecture
    UI ui;
    // Parameters
    public Rigidbody2D ball;
    public float forceScale;
    public float highScore;
    public Player p;
    public bool ballAtPosi;
    private void Awake()
    {
        ui = GameObject.Find("Canvas").GetComponent<UI>();
        p = GameObject.Find("Player").GetComponent<Player>();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Marks the ball as resting at its start height; any position at or below -4.15 counts as
        // resting.
        if(ball.position.y <= -4.15f)
        {
            ballAtPosi = true;
        }
        else
        {
            ballAtPosi = false;
        }
        
    }
    public void AddForceToBall(float score, int keyNumber, float timer)
    {
        // Score to Force Convertor
        ball.AddForce(new Vector2(0, score * forceScale));

        // UI STUFF
        ui.DisplayScore(score);
        // The best score only changes on a strictly higher score, so an equal score leaves the
        // high score display untouched.
        if(score > highScore)
        {
            highScore = score;
            ui.DisplayHighScore(highScore);
        }
        //Key Num
        ui.DisplayKeyNumber(keyNumber);
        // Time
        ui.DisplayTime(timer);
    }
}
