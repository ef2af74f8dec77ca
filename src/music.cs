/*
 * P toggles playback of soundClip on audioSource, with soundPlaying tracking the state. Start
 * stops the source, so the first press plays.
 */
using UnityEngine;

public class music : MonoBehaviour
{
	public AudioSource audioSource;
	public AudioClip soundClip;
	private bool soundPlaying;
	private void Start()
	{
		StopSound();
	}
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.P))
		{
			if (!soundPlaying)
			{
				PlaySound();
			}
			else
			{
				StopSound();
			}
		}
	}
	private void PlaySound()
	{
		audioSource.clip = soundClip;
		audioSource.Play();
		soundPlaying = true;
	}
	private void StopSound()
	{
		audioSource.Stop();
		soundPlaying = false;
	}
}
