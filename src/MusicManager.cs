/*
 * Fades the in-game music by lerping the volume toward 0.45 while playing and toward 0 after
 * OffMusic. OffMusic only fades the sound and does not stop the source. mInstance is set in Start,
 * so callers need Start to have run.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	
	public static MusicManager mInstance;
	
	private AudioSource audioSource;
	
	private bool isPlay;
	
	
	// Use this for initialization
	void Start () {
		mInstance = this;
		audioSource = GetComponent<AudioSource>();
		audioSource.volume = 0f;
		isPlay = false;
	}
	
	public void PlayMusic(){
		isPlay = true;
		audioSource.Play();
	}
	
	public void OffMusic(){
		isPlay = false;
	}

	void Update(){
		
		if(isPlay){
			audioSource.volume = Mathf.Lerp(audioSource.volume, 0.45f, Time.deltaTime);
		}else{
			audioSource.volume = Mathf.Lerp(audioSource.volume, 0f, Time.deltaTime);
		}
		
	}
		
}
