/*
 * Plays background music and sound effects through two AudioSource components on the main camera.
 * Clips loaded from the audio bundle are cached by name in one dictionary shared by both channels.
 * Start must run before any other call, since it binds the sources and applies saved volumes. Each
 * channel uses an integer weight: while something is playing, a lower-weight request is queued as
 * one pending name for music or dropped for effects. A coroutine started near the end of each
 * music clip plays the queued track.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager
{
    private static AudioManager _instance;
    public static AudioManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AudioManager();
            }
            return _instance;
        }
    }
    private Dictionary<string, AudioClip> m_kSoundDictionary = new Dictionary<string, AudioClip>();
    private AudioSource[] m_kAudioSources;
    /// <summary>
    /// 背景音乐 Source
    /// </summary>
    private AudioSource m_kBKAudioSource;
    private AudioSource m_kAudioSourceEffect;
    /// <summary>
    /// Weight of the current effect; while it plays, effects with a lower weight are ignored.
    /// </summary>
    private int m_iWeight = 0;
    private int m_iMusicWeight = 0;
    /// <summary>
    /// Holds a single pending music name, so a newer deferred request overwrites an older one.
    /// </summary>
    private string m_kAudioName = null;
    private Queue<string> m_kAudioNameQue = new Queue<string>();

    public void Start()
    {
        // Expects at least two AudioSource components on the main camera: index 0 for music and
        // index 1 for effects. Saved settings run from 0 to 100 and are scaled to 0 to 1, so 80
        // becomes 0.8.
        m_kAudioSources = Camera.main.GetComponents<AudioSource>();
        m_kBKAudioSource = m_kAudioSources[0];
        m_kAudioSourceEffect = m_kAudioSources[1];
        SetSoundValue(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iSound / 100f);
        SetMusicValue(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iMusic / 100f);
    }

    public void SetSoundValue(float num)
    {
        m_kAudioSourceEffect.volume = num;
    }

    public void SetMusicValue(float num)
    {
        m_kBKAudioSource.volume = num;
    }

    //场景退出执行
    public void End()
    {
    }

    public void PlayBKMusic(string audioName, int iWeight = 0)
    {
        // An empty name stops the music but leaves any pending track in place.
        if (audioName == "")
        {
            m_kBKAudioSource.Stop();
            return;
        }
        if (m_kBKAudioSource.isPlaying && m_kBKAudioSource.clip.name == audioName)
        {
            return;
        }
        // A lower-weight request during playback is only remembered, to be played once the current
        // clip nears its end.
        if (m_kBKAudioSource.isPlaying && iWeight < m_iMusicWeight)
        {
            m_kAudioName = audioName;
            // 等后一首播完立即播放
            return;
        }
        m_kAudioName = null;
        m_iMusicWeight = iWeight;
        AudioClip kClip;
        if (!m_kSoundDictionary.TryGetValue(audioName, out kClip))
        {
            kClip = BundleManager.Instance.LoadAsset("audio", audioName) as AudioClip;
            if (kClip == null)
            {
                Debug.LogWarning(string.Format("未能找到Audio资源 '{0}': audio", audioName));
                return;
            }
            m_kSoundDictionary.Add(audioName, kClip);
        }
        m_kBKAudioSource.clip = kClip;
        m_kBKAudioSource.Play();
        // The coroutine is hosted on App because this plain class cannot start coroutines itself.
        App.Instance.StartCoroutine(PlayAudioCallBack(kClip));
    }

    IEnumerator PlayAudioCallBack(AudioClip audio)
    {
        // Wakes one second before the clip ends, for example at 59 s for a 60 s clip.
        yield return new WaitForSeconds(audio.length - 1);
        // Another clip was started in the meantime, so that clip's own coroutine handles the
        // queue.
        if (m_kBKAudioSource.clip != audio)
        {
            // 说明你后续调用时间(播放后一段音乐)，
            yield break;
        }
        if (!string.IsNullOrEmpty(m_kAudioName))
        {
            m_kBKAudioSource.Stop();
            // The queued track is played with the default weight of 0.
            PlayBKMusic(m_kAudioName);
            m_kAudioName = null;
        }
    }

    public void PlayAudioEffect(string audioEffectName, int iWeight = 0)
    {
        // Null is ignored silently, while an empty string stops the effect channel.
        if (audioEffectName == null)
        {
            return;
        }
        else if (string.IsNullOrEmpty(audioEffectName))
        {
            m_kAudioSourceEffect.Stop();
            return;
        }
        if (m_kAudioSourceEffect.isPlaying)
        {
            // An equal or higher weight interrupts the current effect; a lower one is dropped.
            if (iWeight < m_iWeight)
            {
                return;
            }
        }
        m_iWeight = iWeight;
        AudioClip kClip;
        if (m_kSoundDictionary.TryGetValue(audioEffectName, out kClip))
        {
            m_kAudioSourceEffect.clip = kClip;
            m_kAudioSourceEffect.Play();
        }
        else
        {
            kClip = BundleManager.Instance.LoadAsset("audio", audioEffectName) as AudioClip;
            if (kClip == null)
            {
                return;
            }
            m_kSoundDictionary.Add(audioEffectName, kClip);
            m_kAudioSourceEffect.clip = kClip;
            m_kAudioSourceEffect.Play();
        }
    }

    public void Update(float dt)
    {

    }

}
