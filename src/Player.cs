using UnityEngine;

public class Player : MonoBehaviour
{
    // Game Manager Lecture
    GameManager gameManager;
    // Key Detection
    public bool[] keyDown;
    //Parameters
    public int keyCount;
    public float timer;
    private bool finishedPress;
    private bool startAnimation;
    private float score;
    // Round Timer
    private bool startedRound;
    private float roundTimer;
    private void Awake()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // The array has one slot per KeyCode name, matching the index advanced once per value of
        // the enum loop below.
        keyDown = new bool[System.Enum.GetNames(typeof(KeyCode)).Length];
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(1))
        {
            Application.Quit();
        }
        // A round lasts 2 seconds, counted from the first held key; the frame that reaches it
        // resets the round and the arm at its end, so no frame skips reading the keys.
        if (roundTimer < 2f)
        {

            // First Input Detection
            int keyNumber = 0;
            foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode)))
            {
                // When key is down
                if (Input.GetKeyDown(key))
                {
                    keyDown[keyNumber] = true;
                    keyCount++;
                }
                if (Input.GetKeyUp(key))
                {
                    keyDown[keyNumber] = false;
                }
                keyNumber += 1;
            }

            // set a boolean variable to check whether human interact with the input
            bool pressed = false;
            foreach (var v in keyDown)
            {
                // When key press, keep the timer running
                if (v)
                {
                    // START TIMER FOR ROUND
                    startedRound = true;
                    // counting timer
                    timer += Time.deltaTime;
                    // The hold timer advances by one frame whenever at least one key is held,
                    // however many keys are down.
                    pressed = true;
                    finishedPress = true;
                    break;
                }
            }

            if (startedRound)
            {
                roundTimer += Time.deltaTime;
            }

            // Letting go the key
            if (finishedPress && !pressed)
            {
                // Score is presses per second held, for example 20 presses over 2.5 seconds gives
                // 8.
                score = keyCount / timer;
                Debug.Log("Key Count: " + keyCount + "  Time: " + timer + "  Point: " + (keyCount / timer).ToString("f2"));
                startAnimation = true;
            }

            // animation for the mechanism, move -90 degree and send the score to gameManager 
            if (startAnimation)
            {
                // The arm turns at 90 divided by the hold time degrees per second, so a 0.5 second
                // hold sweeps 90 degrees in 0.5 seconds.
                if (transform.eulerAngles.z <= 90)
                {
                    transform.Rotate(0, 0, -90 / timer * Time.deltaTime);
                }
                else
                {
                    //Send score to game manager
                    gameManager.AddForceToBall(score, keyCount, timer);
                    // Restore the values
                    timer = 0;
                    startAnimation = false;
                    pressed = false;
                    finishedPress = false;
                    keyCount = 0;
                }

            }
            
        }
        if (roundTimer >= 2f)
        {
            // Reset the round
            roundTimer = 0;
            // This puts the arm back at 90 degrees, the limit the animation above rotates toward.
            transform.eulerAngles = new Vector3(0, 0, 90);
            startedRound = false;
        }
    }
}
