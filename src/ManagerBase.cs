/*
 * Gives subclasses one shared static slot, which soundManager.Awake fills.
 */
using UnityEngine;

public class ManagerBase : MonoBehaviour {

    protected static soundManager soundManager;
}
