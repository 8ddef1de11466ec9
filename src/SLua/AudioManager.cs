/*
 * Two AudioSources on the manager's object split the work: one holds the background clip, and the
 * other plays overlapping one-shot effects. Volumes and the mute flag are read from PlayerPrefs
 * each time they are used, so the stored values are the only state apart from the two sources.
 * Clips arrive through ResourceManager callbacks, so playback starts when loading finishes, not
 * when the call returns, and the mute flag is checked at that moment.
 */
using UnityEngine;

namespace SLua {
    /// <summary>
    /// Plays the background music and sounds, loaded from bundles through ResourceManager. The
    /// music and sound volumes (0 to 1, default 1) and the mute switch are kept in PlayerPrefs.
    /// </summary>
    public class AudioManager : MonoBehaviour {
        private const string MusicVolumeKey = "MusicVolume";
        private const string SoundVolumeKey = "SoundVolume";
        private const string MuteKey = "IsMute";

        private AudioSource music;
        private AudioSource sound;

        /// <summary>
        /// Returns the component that FacadeManager.Init added; before Init has run this is null.
        /// </summary>
        public static AudioManager Install {
            get { return FacadeManager.Install.AudioManager; }
        }

        public bool IsMute {
            get { return PlayerPrefs.GetInt(MuteKey, 0) == 1; }
            set {
                // After storing the flag, the setter reapplies the music volume, which silences or
                // restores music that is already playing. Effects that have already started are
                // not stopped.
                PlayerPrefs.SetInt(MuteKey, value ? 1 : 0);
                OnVolumeChange(MusicVolume);
            }
        }

        public float MusicVolume {
            get { return PlayerPrefs.GetFloat(MusicVolumeKey, 1f); }
            set {
                // The value is stored as given and applied to the music at once, unless mute is
                // on.
                PlayerPrefs.SetFloat(MusicVolumeKey, value);
                OnVolumeChange(value);
            }
        }

        public float SoundVolume {
            get { return PlayerPrefs.GetFloat(SoundVolumeKey, 1f); }
            set {
                // The value is only stored. It takes effect on the next PlaySound, and one-shots
                // already playing keep their volume.
                PlayerPrefs.SetFloat(SoundVolumeKey, value);
            }
        }

        void Awake() {
            // Both sources are created here, and OnVolumeChange and the play methods use them, so
            // those must not run before Awake.
            music = gameObject.AddComponent<AudioSource>();
            sound = gameObject.AddComponent<AudioSource>();
        }

        /// <summary>Gives the playing music a new volume; muted music stays silent.</summary>
        public void OnVolumeChange(float volume) {
            // Example: with MusicVolume 0.6 and IsMute true this gives 0. Clearing the mute calls
            // this again and gives 0.6.
            music.volume = IsMute ? 0f : volume;
        }

        public void PlayBackground(string assetBundleName, string assetName, bool loop) {
            // A new background replaces the current clip on the same source. The volume is
            // reapplied before Play, so a mute set during loading still holds.
            ResourceManager.Install.LoadAudio(assetBundleName, assetName, (AudioClip clip) => {
                music.clip = clip;
                music.loop = loop;
                OnVolumeChange(MusicVolume);
                music.Play();
            });
        }

        public void PlaySound(string assetBundleName, string assetName) {
            ResourceManager.Install.LoadAudio(assetBundleName, assetName, (AudioClip clip) => {
                // Mute is tested when the clip arrives, so muting during a load drops the sound.
                // PlayOneShot lets effects overlap instead of cutting each other off.
                if (!IsMute) {
                    sound.PlayOneShot(clip, SoundVolume);
                }
            });
        }
    }
}
