/*
 * On start, sets the attached UISlider to the current global volume.
 */
using UnityEngine;

public class SoundOpen : MonoBehaviour
{
	void Start()
    {
        GetComponent<UISlider>().value = AudioListener.volume;
    }
}
