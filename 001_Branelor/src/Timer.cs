namespace Branelor
{
    /// <summary>
    /// Counts time passed to Update; Update returns true each time duration has elapsed. With
    /// autoReset (the default) it starts over at once, otherwise it fires once and stops.
    /// </summary>
    public class Timer
    {
        private float m_duration;
        private float m_elapsed;
        private bool m_finished;

        public bool autoReset { get; set; } = true;

        public Timer(float duration)
        {
            m_duration = duration;
        }

        public bool Update(float dt)
        {
            if (m_finished)
                return false;

            m_elapsed += dt;
            if (m_elapsed < m_duration)
                return false;

            if (autoReset)
                m_elapsed -= m_duration;
            else
                m_finished = true;

            return true;
        }
    }
}
