// Stands in for UnityEngine.Animator: no animation; parameters, triggers, layer weights and the state last played are kept.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Kinds of animator parameter.
    /// </summary>
    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }

    /// <summary>
    /// A parameter an animator holds.
    /// </summary>
    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
    }

    /// <summary>
    /// The state a layer last played.
    /// </summary>
    public struct AnimatorStateInfo
    {
        internal string m_name;

        public float normalizedTime { get; internal set; }
        public float length => 0f;

        public bool IsName(string name) => m_name == name;

        /// <summary>
        /// The state's name (what the Animator window shows).
        /// </summary>
        public override string ToString() => m_name ?? "";
    }

    /// <summary>
    /// Holds parameters (a trigger stays set until reset), layer weights and each layer's current state; its
    /// parameters are the ones set so far.
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        private readonly Dictionary<string, AnimatorControllerParameterType> m_types = new Dictionary<string, AnimatorControllerParameterType>();
        private readonly List<string> m_layers = new List<string> { "Base Layer" };
        private readonly Dictionary<int, float> m_weights = new Dictionary<int, float>();
        private readonly Dictionary<int, AnimatorStateInfo> m_states = new Dictionary<int, AnimatorStateInfo>();

        public float speed { get; set; } = 1f;
        public int layerCount => m_layers.Count;
        public int parameterCount => m_types.Count;

        public AnimatorControllerParameter[] parameters
        {
            get { return m_types.Select(p => new AnimatorControllerParameter { name = p.Key, type = p.Value }).ToArray(); }
        }

        private void Set(string name, object value, AnimatorControllerParameterType type)
        {
            m_values[name] = value;
            m_types[name] = type;
        }

        private T Get<T>(string name) => m_values.TryGetValue(name, out object v) && v is T t ? t : default(T);

        public void SetFloat(string name, float value) => Set(name, value, AnimatorControllerParameterType.Float);
        public void SetInteger(string name, int value) => Set(name, value, AnimatorControllerParameterType.Int);
        public void SetBool(string name, bool value) => Set(name, value, AnimatorControllerParameterType.Bool);
        public void SetTrigger(string name) => Set(name, true, AnimatorControllerParameterType.Trigger);
        public void ResetTrigger(string name) => Set(name, false, AnimatorControllerParameterType.Trigger);
        public float GetFloat(string name) => Get<float>(name);
        public int GetInteger(string name) => Get<int>(name);
        public bool GetBool(string name) => Get<bool>(name);

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            m_states[layer < 0 ? 0 : layer] = new AnimatorStateInfo { m_name = stateName, normalizedTime = normalizedTime > 0f ? normalizedTime : 0f };
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
        {
            Play(stateName, layer, normalizedTimeOffset);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return m_states.TryGetValue(layerIndex, out AnimatorStateInfo info) ? info : default(AnimatorStateInfo);
        }

        /// <summary>
        /// A layer's index; a name not seen before becomes a new layer.
        /// </summary>
        public int GetLayerIndex(string layerName)
        {
            if (!m_layers.Contains(layerName))
            {
                m_layers.Add(layerName);
            }
            return m_layers.IndexOf(layerName);
        }

        public void SetLayerWeight(int layerIndex, float weight) => m_weights[layerIndex] = weight;

        public float GetLayerWeight(int layerIndex) => m_weights.TryGetValue(layerIndex, out float w) ? w : layerIndex == 0 ? 1f : 0f;
    }
}
