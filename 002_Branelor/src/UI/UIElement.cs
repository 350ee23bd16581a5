/*
 * Base for UI elements that show and hide their game object through eased transitions. Show picks
 * the show or hide list, stops any ease still running, activates the object when showing, then
 * starts one ease per Fade or Scale entry and records its id. As each ease ends,
 * OnTransitionFinished removes its id, and the last one sets the final active state through
 * SetActive. m_currentTransitionState tracks On, Off, or either direction in between.
 */
using System;
using System.Collections.Generic;
namespace Branelor.UI
{
    [UnityEngine.AddComponentMenu("")]
    public abstract class UIElement
        : UnityMonoBehaviour, IUIElement
    {
        /// <summary>
        /// Describes one eased effect: the property it changes, its easing curve and its duration.
        /// </summary>
        [Serializable]
        public struct Transition
        {
            public TransitionType type;
            public Math.Easing.EasingType ease;
            public float duration;
        }

        /// <summary>
        /// Show acts only on Fade and Scale entries; the switch in Show has no case for Move or
        /// Rotate.
        /// </summary>
        public enum TransitionType
        {
            Move,
            Rotate,
            Scale,
            Fade
        }

        public enum TransitionState
        {
            On,
            Off,
            TransitioningOn,
            TransitioningOff
        }

        /// <summary>
        /// The constructor fills both lists with a quadratic scale and fade of duration 0.2. An
        /// empty list makes Show switch the object at once.
        /// </summary>
        public List<Transition> m_showTransitions;
        public List<Transition> m_hideTransitions;

        /// <summary>
        /// Holds the ease ids still running for the current direction. Show empties it when it
        /// starts, and each finishing ease removes its own id.
        /// </summary>
        protected List<int> m_transitionIDs;
        /// <summary>
        /// Until InitState runs, this holds On, the enum's first value, so Show(true) on an
        /// inactive object would return early.
        /// </summary>
        protected TransitionState m_currentTransitionState;

        protected Events.IEventSystem eventSystem
        {
            get
            {
                return api.eventSystem;
            }
        }

        protected Math.Easing.IEasingSystem easingSystem
        {
            get
            {
                // The easing system is looked up on every access rather than cached.
                return api.systemAccessor.GetSystem<Math.Easing.IEasingSystem>();
            }
        }

        protected UnityMonoComponentSystem compSystem
        {
            get
            {
                return api.systemAccessor.GetSystem<UnityMonoComponentSystem>();
            }
        }

        protected UIElement()
            : base()
        {
            m_showTransitions = new List<Transition>
            {
                new Transition
                {
                    type = TransitionType.Scale,
                    ease = Math.Easing.EasingType.QuadraticInOut,
                    duration = 0.2f
                },

                new Transition
                {
                    type = TransitionType.Fade,
                    ease = Math.Easing.EasingType.QuadraticInOut,
                    duration = 0.2f
                },
            };

            m_hideTransitions = new List<Transition>
            {
                new Transition
                {
                    type = TransitionType.Scale,
                    ease = Math.Easing.EasingType.QuadraticInOut,
                    duration = 0.2f
                },

                new Transition
                {
                    type = TransitionType.Fade,
                    ease = Math.Easing.EasingType.QuadraticInOut,
                    duration = 0.2f
                },
            };

            m_transitionIDs = new List<int>();
        }

        protected virtual void AddEventListeners()
        {

        }

        public void InitState()
        {
            // Derives the starting state from the object's own active flag, so state and
            // visibility agree before the first Show.
            if (gameObject.activeSelf)
            {
                m_currentTransitionState = TransitionState.On;
            }
            else
            {
                m_currentTransitionState = TransitionState.Off;
            }
        }

        public virtual void Init()
        {
            // Init only calls the AddEventListeners hook, which subclasses override to subscribe.
            AddEventListeners();
        }

        protected virtual void Shutdown()
        {
        }

        public bool isShowing
        {
            get { return m_currentTransitionState == TransitionState.On || m_currentTransitionState == TransitionState.TransitioningOn; }
        }

        public int GetEngineInstanceID()
        {
            return gameObject.GetInstanceID();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Shutdown runs after the base OnDestroy.
            Shutdown();
        }

        public void Show(bool show)
        {
            // Repeating the current direction does nothing; for example, Show(true) while On or
            // TransitioningOn returns at once.
            if (show && (m_currentTransitionState == TransitionState.On || m_currentTransitionState == TransitionState.TransitioningOn)
                || !show && (m_currentTransitionState == TransitionState.Off || m_currentTransitionState == TransitionState.TransitioningOff))
            {
                return;
            }

            bool wasTransitioning = false;
            // Reversing mid-transition stops the running eases. wasTransitioning then makes the
            // new eases start from the current alpha or scale instead of jumping to the end
            // values.
            if (m_currentTransitionState == TransitionState.TransitioningOff || m_currentTransitionState == TransitionState.TransitioningOn)
            {
                wasTransitioning = true;
                for (int i = 0; i < m_transitionIDs.Count; ++i)
                {
                    easingSystem.StopEase(m_transitionIDs[i]);
                }
            }
            // Clearing the list here means ids from an abandoned direction cannot hold back the
            // new direction's completion count.
            m_transitionIDs.Clear();

            List<Transition> transitions = show ? m_showTransitions : m_hideTransitions;
            if (transitions.Count > 0)
            {
                m_currentTransitionState = show ? TransitionState.TransitioningOn : TransitionState.TransitioningOff;

                // Showing activates the object first so the eases are visible; hiding leaves it
                // active until the last ease ends.
                if (show)
                    gameObject.SetActive(true);

                for (int i = 0; i < transitions.Count; ++i)
                {
                    Transition transition = transitions[i];
                    switch (transition.type)
                    {
                        case TransitionType.Fade:
                            DoTransitionFade(show, transition, wasTransitioning);
                            break;

                        case TransitionType.Scale:
                            DoTransitionScale(show, transition, wasTransitioning);
                            break;
                    }
                }
            }
            else
            {
                // With no transitions configured, the element switches immediately.
                SetActive(show);
            }
        }

        protected virtual void DoTransitionFade(bool show, Transition transition, bool wasTransitioning)
        {
            UnityEngine.CanvasGroup canvasGroup = compSystem.GetComponent<UnityEngine.CanvasGroup>(GetEntity());
            EaseFade(show, transition, wasTransitioning, canvasGroup);
        }

        protected void EaseFade(bool show, Transition transition, bool wasTransitioning, UnityEngine.CanvasGroup canvasGroup)
        {
            if (canvasGroup != null)
            {
                // A fresh show starts at alpha 0 and a hide at 1. Reversing a fade-in at alpha 0.6
                // runs the fade-out from 0.6 to 0 over the full duration.
                float start = wasTransitioning ? canvasGroup.alpha : show ? 0.0f : 1.0f;
                float end = show ? 1.0f : 0.0f;

                // The ease writes alpha on each step through the first callback. Its finish
                // callback passes the id and this call's direction to OnTransitionFinished.
                int easeID = easingSystem.Ease(start, end, transition.duration, transition.ease, Math.Easing.EasingFinishType.Stop,
                                               (float current) =>
                                               {
                                                   canvasGroup.alpha = current;
                                               },
                                               (int easeID) => OnTransitionFinished(easeID, show));
                m_transitionIDs.Add(easeID);
            }
            else
            {
                // Without a CanvasGroup there is nothing to fade, so the element is switched to
                // its end state at once.
                SetActive(show);
            }
        }

        protected virtual void DoTransitionScale(bool show, Transition transition, bool wasTransitioning)
        {
            // Scales between zero and one, or from the current local scale after a reversal. Its
            // finish also reports to OnTransitionFinished.
            int easeID = easingSystem.EaseScale(myEntity, wasTransitioning ? api.transformSystem.GetLocalScale(myEntity) : show ? Vector3.zero : Vector3.one, show ? Vector3.one : Vector3.zero, transition.duration, transition.ease, Math.Easing.EasingFinishType.Stop,
                                                (int easeID) => OnTransitionFinished(easeID, show));
            m_transitionIDs.Add(easeID);
        }

        protected virtual void OnTransitionFinished(int easeID, bool show)
        {
            m_transitionIDs.Remove(easeID);
            // Only the last ease to finish applies the end state, so a scale and a fade of equal
            // duration lead to one SetActive.
            if (m_transitionIDs.Count == 0)
            {
                SetActive(show);
            }
        }

        public void SetActive(bool active)
        {
            gameObject.SetActive(active);
            // The state is set together with the active flag, so a direct SetActive call also
            // leaves Show's early-return checks correct.
            m_currentTransitionState = active ? TransitionState.On : TransitionState.Off;
        }
    }
}
