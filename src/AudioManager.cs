/*
 * Plays effect sounds and one looping background track, with three on/off switches that Awake
 * restores from PlayerPrefs and the property setters write back.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	
	private bool mIsPlayEffectSound = true;
	
	private bool mIsPlayBattleBGM = true;
	private bool mIsPlayMainBGM = true;
	
	private AudioSource mAudioSource;
	private int mCurrentBgmId = 0;
	
	void Awake()
	{
		mAudioSource = GetComponent<AudioSource>();
		if(mAudioSource == null)
		{
			mAudioSource = gameObject.AddComponent<AudioSource>();
		}
		// A switch stays on when its key is absent; any stored nonzero value means on.
		if(PlayerPrefs.HasKey("isPlayEffectSound"))
				mIsPlayEffectSound = PlayerPrefs.GetInt("isPlayEffectSound") == 0?false:true;
		if(PlayerPrefs.HasKey("mIsPlayBattleBGM"))
				mIsPlayBattleBGM = PlayerPrefs.GetInt("mIsPlayBattleBGM") == 0?false:true;
		if(PlayerPrefs.HasKey("mIsPlayMainBGM"))
				mIsPlayMainBGM = PlayerPrefs.GetInt("mIsPlayMainBGM") == 0?false:true;
	}
	
	public bool isPlayEffectSound{
		get{ 
			return mIsPlayEffectSound;
		}
		set{
			mIsPlayEffectSound = value;
			PlayerPrefs.SetInt("isPlayEffectSound",mIsPlayEffectSound?1:0);
			PlayerPrefs.Save();
		}
	}
	
	public bool isPlayMainBGM{
		get{ 
			return mIsPlayMainBGM;
		}
		set{
            // Only a real change is saved and passed to Common.ui.OpenWindowNeedToDO.
            if (mIsPlayMainBGM != value)
            {
                mIsPlayMainBGM = value;
                PlayerPrefs.SetInt("mIsPlayMainBGM", mIsPlayMainBGM ? 1 : 0);
                PlayerPrefs.Save();
                Common.ui.OpenWindowNeedToDO();
            }
		}
	}
	
	public bool isPlayBattleBGM{
		get{ 
			return mIsPlayBattleBGM;
		}
		set{
            if (mIsPlayBattleBGM != value)
            {
                mIsPlayBattleBGM = value;
                PlayerPrefs.SetInt("mIsPlayBattleBGM", mIsPlayBattleBGM ? 1 : 0);
                PlayerPrefs.Save();
                Common.ui.OpenWindowNeedToDO();
            }
		}
	}
	
	public void PlaySound(AudioClip clip)
	{
		if(!isPlayEffectSound)
		{
			return;
		}
		
		NGUITools.PlaySound(clip);
	}
	
	public void PlayBGM(int id)
	{

		// Stops only when both music switches are off; with either on, the track plays.
		if(!Common.audio.isPlayBattleBGM && !Common.audio.isPlayMainBGM)
		{
			StopBGM();
			return;
		}
		// The current track is not restarted; an id of 0 also returns here while nothing is
		// playing.
		if(id== mCurrentBgmId){
			return;
		}

		// The clip comes from "Sound/" + id; a missing or non-AudioClip result leaves the current
		// track unchanged.
		AudioClip clip = Common.res.GetEffectSound(id);
		if(clip == null)
		{
			return;
		}
		
		mAudioSource.clip = clip;
		mAudioSource.loop = true;
		mAudioSource.volume = 0.7f;
		mAudioSource.PlayDelayed(0.1f);
		mCurrentBgmId = id;

	}
	
	public void StopBGM()
	{
		// Resetting to 0 lets the next PlayBGM restart even the same id.
		mCurrentBgmId = 0;
		mAudioSource.Stop();
	}
    //desc:	静音背景音乐资源音量
    //flag: 静音的状态
	public void muteBGM(bool flag){
		if(flag){
			mAudioSource.volume = 0;
		}
		else{
			// Restores the same 0.7 volume that PlayBGM sets.
			mAudioSource.volume = 0.7f;
		}
	}
}
