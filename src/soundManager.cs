/*
 * Awake stores this instance in the shared slot; playShatterSound plays shatterSound.
 */
using UnityEngine;

public class soundManager : ManagerBase {

    public AudioSource shatterSound;

    void Awake()
    {
        soundManager = this;
    }

    public void playShatterSound()
    {
        shatterSound.Play();
    }
}
