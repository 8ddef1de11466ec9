/// <summary>
/// Keeps a slider and the audio manager's music volume in step: the slider starts at the stored
/// volume, and each slider change writes back.
/// </summary>
[UnityEngine.RequireComponent(typeof(UISlider))]
[UnityEngine.AddComponentMenu("NGUI/Interaction/Music Volume")]
public class UIMusicVolume : UnityEngine.MonoBehaviour {
    public UIMusicVolume() {
    }
    private void Awake() {
        var volume = this.GetComponent<UISlider>();
        volume.value = SLua.AudioManager.Install.MusicVolume;
        // The handler is registered only after the initial value is set, so that setting it does
        // not call OnChange.
        EventDelegate.Add(volume.onChange, new EventDelegate.Callback(this.OnChange));
    }
    
    private void OnChange() {
        SLua.AudioManager.Install.MusicVolume = UIProgressBar.current.value;
    }
}
