 /*
  * Menu that forwards play, pause and scrubbing to an IPlaybackSystem assigned through
  * SetPlaybackSystem. Until one is set, the playback calls do nothing, though SetPlaying still
  * relabels the toggle.
  */
 using UnityEngine;
using Branelor.Gameplay;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class PlaybackMenu : UnityMenu, IPlaybackMenu {

		public ToggleUGUI m_playToggle;
		public SliderUGUI m_playhead;

		private IPlaybackSystem playbackSystem; 

		public void SetPlaybackSystem(IPlaybackSystem playbackSystem) {
			this.playbackSystem = playbackSystem;
		}

		public void Pause() {
			playbackSystem?.Pause();
		}

		public void Play() {
			playbackSystem?.Play();
		}

		public void SetPlayhead(float value) {
			if (playbackSystem == null) {
				return;
			}
			// The position comes from the slider's normalized value, and the system's resulting
			// playhead is then passed to Playback.
			playbackSystem.normalizedPlayhead = m_playhead.normalizedValue;
			playbackSystem?.Playback(playbackSystem.playhead);
		}

		public void SetPlaying(bool play) {
			if(play) {
				m_playToggle.text = "Pause";
				Play();
			} else {
				m_playToggle.text = "Play";
				Pause();
			}
		}
	}


} // Branelor.UI
