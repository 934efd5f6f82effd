/*
 * A tile that may spawn a fireball or gem above itself when it starts, then drops away after a
 * collider named "Sphere" leaves its trigger. Start fixes the start and end points of the fall,
 * OnTriggerExit arms it and plays the shatter sound, and Update moves the tile along a timer that
 * only runs once armed, destroying the tile near the end.
 */
using UnityEngine;

public class tileScript : ManagerBase {

    Vector3 startMarker;
    Vector3 endMarker;

    // Movement animation speed.
    public float speed = 3f;
    private float startTime;

    // Total distance between the markers.
    private float journeyLength;

    private Color startCol;
    private Color endCol;

    public GameObject gem;
    public GameObject fireBall;

    bool triggerLeft;

    float timer;
    float timerInterval = 0.2f;

    gameScript gameScriptReference;

    void Start()
    {
        gameScriptReference = GameObject.Find("GameController").GetComponent<gameScript>();
        
        triggerLeft = false;

        startMarker = transform.position;
        // The end point is 10 units straight below, so journeyLength becomes 10.
        endMarker = startMarker - new Vector3(0, 10, 0);

        // The integer Range excludes its maximum, giving 0 to 100; a roll of 0–4 spawns a
        // fireball, 6–39 a gem, and 5 or 40 and above nothing, while objects named "Plane" never
        // spawn either.
        int random = UnityEngine.Random.Range(0, 100 + 1);
        if (random < 5 && this.gameObject.name != "Plane")
        {
            GameObject createdFireball = Instantiate(fireBall, transform.position, Quaternion.identity) as GameObject;
            createdFireball.transform.position += new Vector3(0, 2, 0);
            createdFireball.transform.SetParent(transform);
        }
        else if (random > 5 && random < 40 && this.gameObject.name != "Plane")
        {
            GameObject createdGem = Instantiate(gem, transform.position, Quaternion.identity) as GameObject;
            createdGem.transform.position += new Vector3(0, 2, 0);
            createdGem.transform.SetParent(transform);
        }
    }

    void Update()
    {
        if (triggerLeft)
        {

            timer += Time.deltaTime;
            // Subtracting timerInterval keeps the fraction negative for the first 0.2 seconds, and
            // Lerp clamps that to 0, so the tile holds still briefly before falling.
            float distCovered = (timer - timerInterval) * speed;
            float fracJourney = distCovered / journeyLength;

            transform.position = Vector3.Lerp(startMarker, endMarker, fracJourney);

            // With speed 3 and a length of 10, the fraction passes 0.98 when timer reaches about
            // 3.47 seconds.
            if (fracJourney > 0.98f)
            {
                Destroy(this.gameObject);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.name == "Sphere") {
            startTime = Time.time;
            // Set before triggerLeft so Update never divides by a zero length.
            journeyLength = Vector3.Distance(startMarker, endMarker);
            
            triggerLeft = true;
            soundManager.playShatterSound();
        }
    }
}
