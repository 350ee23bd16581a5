/*
 * Plays audio clips by name on the Unity AudioSource components of entities. Init resolves the
 * clip cache, creates a parent entity with a fixed pool of generic AudioSource entities, and
 * subscribes to PlaySfx events. Each event is routed by its fields to one of three targets: a
 * given source, a world position, or the first idle pooled source. Clip names are turned into
 * AudioClips by the cache only at play time.
 */
using System.Collections.Generic;
using Branelor.Events;
using UnityEngine;

namespace Branelor.Audio
{
    public class UnityMonoAudioClipSystem : UnityBaseSystem, IAudioSystem
    {
        /// <summary>
        /// Comes from the constructor or is found in Init, and can stay null; without it, Play
        /// restarts a source's current clip, PlayAtPosition only logs a warning, and GetClips
        /// returns null.
        /// </summary>
        private UnityMonoAudioClipCache m_clipCache;

        private Entity m_dynamcAudioSourceParent;
        /// <summary>
        /// Pool size used once in Init; the pool never grows, so with all three sources busy a
        /// pooled Play returns Entity.Null and nothing sounds.
        /// </summary>
        private int m_dynamicAudioSources = 3;
        /// <summary>
        /// Pooled entities in creation order, which is also the order GetAvailableGenericSource
        /// scans.
        /// </summary>
        private List<Entity> m_dynamicSources = new List<Entity>();

        public UnityMonoAudioClipSystem()
        {            
        }

        public UnityMonoAudioClipSystem(UnityMonoAudioClipCache clipCache)
        {
            m_clipCache = clipCache;
        }

        override public void Init()
        {
            base.Init();
            // A cache passed to the constructor takes precedence; the scene is searched only when
            // none was given.
            if (m_clipCache == null)
            {
                m_clipCache = GameObject.FindObjectOfType<UnityMonoAudioClipCache>();
            }

            // The parent sits at the origin under the scene root, and the pooled children are
            // named GenericAudioSource0 through GenericAudioSource2.
            m_dynamcAudioSourceParent = gameObjectSystem.Create("GenericAudioSourceParent", Vector3.zero, Quaternion.identity, gameObjectSystem.sceneRoot);
            for (int i = 0; i < m_dynamicAudioSources; i++)
            {
                var entity = gameObjectSystem.Create("GenericAudioSource" + i, Vector3.zero, Quaternion.identity, m_dynamcAudioSourceParent);
                compSystem.AddComponent<AudioSource>(entity);
                m_dynamicSources.Add(entity);
            }

            AddEventListener<PlaySfxEvent>(SimulationEventTypes.PlaySfx, OnPlaySfx);
        }

        private void OnPlaySfx(PlaySfxEvent e)
        {
            // An explicit source wins, then a position, then the pool; a position of exactly
            // Vector3.zero counts as no position, so a sound requested at the origin goes to a
            // pooled source.
            if (e.source != Entity.Null)
            {
                Play(e.source, e.name);
                return;
            }

            if (e.position != Vector3.zero)
            {
                PlayAtPosition(e.name, e.position);
                return;
            }

            Play(e.name);
        }

        public bool IsPlaying(Entity source)
        {
            // Also used by the pool scan; it assumes the entity has an AudioSource, because the
            // result is dereferenced directly.
            return compSystem.GetComponent<AudioSource>(source).isPlaying;
        }

        public Entity Play(string clip)
        {
            // The chosen pooled entity is returned so the caller can Stop it or poll IsPlaying.
            Entity source = GetAvailableGenericSource();
            if (source != Entity.Null)
            {
                Play(source, clip);
            }

            return source;
        }

        Entity GetAvailableGenericSource()
        {
            // First fit: the lowest-index source that is not playing is returned.
            for (int i = 0; i < m_dynamicSources.Count; i++)
            {
                if (!IsPlaying(m_dynamicSources[i]))
                {
                    return m_dynamicSources[i];
                }
            }

            Logger.LogError("There are no available generic audio sources");
            return Entity.Null;
        }

        public Entity Play(Entity source, string clip)
        {
            var audioSource = compSystem.GetComponent<AudioSource>(source);
            // The clip is swapped only when a cache exists; otherwise the source's existing clip
            // is played again.
            if(audioSource != null && m_clipCache != null)
            {
                audioSource.clip = m_clipCache.GetByName(clip);
            }
            if (audioSource != null)
            {
                audioSource.Play();
            }

            // The entity it was given is returned whether or not anything played.
            return source;
        }

        public void PlayAtPosition(string clip, Vector3 position)
        {
            var unityClip = m_clipCache?.GetByName(clip);
            if (unityClip != null)
            {
                // Unity's PlayClipAtPoint plays a one-shot on a temporary object at that point,
                // outside the pool, so it cannot be stopped or queried through this system.
                AudioSource.PlayClipAtPoint(unityClip, position.ToUnityVector3());
            }
            else
            {
                Logger.LogWarningFormat("Can't find audio clip {0}", clip);
            }
        }

        public void Stop(Entity source)
        {
            compSystem.GetComponent<AudioSource>(source).Stop();
        }

        public string[] GetClips()
        {
            // Returns null rather than an empty array when there is no cache.
            if (m_clipCache == null) return null;
            return m_clipCache.GetNames();
        }
    }
}
