/*
 * Plays one-shot sounds and looping background music through two scene-assigned AudioSources,
 * loading each clip by enum name, so SoundName.StartGame loads "Sound/StartGame".
 */
using UnityEngine;

public class AudioManger : MonoBehaviour
{
	public static AudioManger Instance;
	
	public enum SoundName { ButtonClick, CashMachine, StartGame }
	public enum MusicName { UIBackground }
	
	public AudioSource SoundSource;
	public AudioSource MusicSource;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void PlaySound(SoundName name)
	{
		SoundSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
	}
	
	public void PlayMusic(MusicName name)
	{
		MusicSource.clip = Resources.Load<AudioClip>("Music/" + name);
		MusicSource.loop = true;
		MusicSource.Play();
	}
}
