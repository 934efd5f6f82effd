/*
 * An empty component that the example attaches to GameController.
 */
using UnityEngine;

public class gameScript : MonoBehaviour {
}
