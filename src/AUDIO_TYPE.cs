/// <summary>
/// Sound weights passed as the iWeight of AudioManager.PlayAudioEffect/PlayBKMusic: a sound of
/// lower weight does not interrupt one of higher weight that is still playing. UI matches the 0
/// the other screens pass.
/// </summary>
public enum AUDIO_TYPE
{
    UI = 0,
    UIEffect = 1,
    BKMusic = 2,
}
