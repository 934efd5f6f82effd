/*
 * Stands in for the engine: it builds a sound manager and one tile per argument, runs each tile's
 * Start and OnTriggerExit, then advances time in half-second steps, calling Update on every tile.
 */
using UnityEngine;

// Plays the engine's part.
class Program
{
    static void Main(string[] colliders)
    {
        new GameObject("GameController").AddComponent<gameScript>();
        var sound = new GameObject("SoundManager").AddComponent<soundManager>();
        sound.shatterSound = sound.gameObject.AddComponent<AudioSource>();
        sound.SendMessage("Awake");
        for (int i = 0; i < colliders.Length; i++)
        {
            var tile = new GameObject(i == 0 ? "Plane" : "Tile" + i);
            tile.transform.position = new Vector3(i, 0, 0);
            var script = tile.AddComponent<tileScript>();
            script.gem = new GameObject("Gem");
            script.fireBall = new GameObject("FireBall");
            script.SendMessage("Start");
            script.SendMessage("OnTriggerExit", new GameObject(colliders[i]).AddComponent<Collider>());
        }
        Time.deltaTime = 0.5f;
        // Eight frames run, at times 0.5 through 4.0.
        while (Time.time < 4)
        {
            Time.time += Time.deltaTime;
            // Iterates over a copy so that objects added to or removed from the scene during
            // Update cannot break the loop.
            foreach (var obj in GameObject.scene.ToArray())
                obj.GetComponent<tileScript>()?.SendMessage("Update");
        }
    }
}
