using UnityEngine;

namespace Branelor.UI {
	/// <summary>
	/// Bar that shows a health bar
	/// </summary>
	[AddComponentMenu("")]
	public class HealthBarMenu : UnityMenu, IHealthBarMenu {

		public SliderUGUI m_healthBar;

		/// <summary>
		/// Sets the bar as a fraction of max, e.g. 30 of 120 fills it to 0.25.
		/// </summary>
		public void SetHealth(float curr, float max) {
			m_healthBar.normalizedValue = curr / max;
		}

		/// <summary>
		/// Casts max to float so the division is not integer division, which would give 0 for any
		/// curr below max.
		/// </summary>
		public void SetHealth(int curr, int max) {
			m_healthBar.normalizedValue = curr / (float)max;
		}

	}


} // Branelor.UI
