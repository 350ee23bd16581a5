/*
 * Provides GameObjects by name: LoadEntity looks in a UnityGameObjectCache of prefabs, and
 * LoadEntityFromScene looks for an object already in the scene. Both log an error and fall back to
 * the "Cube" resource when the lookup fails. Init fills in a missing cache by finding one in the
 * scene or, failing that, adding one to a new object at the origin under the scene root. The
 * bootstrap passes its serialized cache into the constructor and assigns it again in its own Init.
 */
using UnityEngine;

namespace Branelor
{
	public class UnityResourceLoaderSystem : UnityBaseSystem, IResourceLoaderSystem<Object, GameObject>
	{
		/// <summary>
		/// Resources path used whenever a GameObject lookup fails; an asset of this name must exist
		/// under a Resources folder for the fallback to return anything.
		/// </summary>
		private const string DefaultEntityResource = "Cube";

		[Tooltip( "List of Unity GameObjects that can be Instantiated when LoadEntity is called" )]
		public UnityGameObjectCache goCache;

		public override int priority { get; set; } = (int)SystemPriority.High;

		public UnityResourceLoaderSystem() { }

		public UnityResourceLoaderSystem( UnityGameObjectCache goCache )
		{
			this.goCache = goCache;
		}

		public override void Init()
		{
			base.Init();

			// A cache passed to the constructor skips the search. When none is given or found, a
			// new one is added to a fresh entity, so later calls see a non-null goCache.
			if (goCache == null)
			{
				goCache = GameObjectUtils.FindObjectOfType<UnityGameObjectCache>();
				if (goCache == null)
				{
					Logger.LogWarning( "No UnityGameObjectCache found in the scene. You won't be able to load prefabs" );
					var entity = gameObjectSystem.Create( "UnityGameObjectCache", Vector3.zero, Quaternion.identity, gameObjectSystem.sceneRoot );
					goCache = compSystem.AddComponent<UnityGameObjectCache>( entity );
				}
			}
		}

		public GameObject LoadEntity( string objectName )
		{
			var toReturn = goCache.GetByName( objectName );
			if (toReturn == null)
			{
				Logger.LogErrorFormat( "Couldn't load prefab with name {0}", objectName );
				toReturn = LoadResourceFromFile<GameObject>( DefaultEntityResource );
			}

			return toReturn;
		}

		public GameObject LoadEntityFromScene( string entityName )
		{
			var toReturn = GameObjectUtils.GetSceneObject( entityName );
			if (toReturn == null)
			{
				Logger.LogErrorFormat( "LoadEntityFromScene failed. No game object in the scene with name {0}", entityName );
				toReturn = LoadResourceFromFile<GameObject>( DefaultEntityResource );
			}

			return toReturn;
		}

		/// <summary>
		/// Resources.Load resolves the path inside any Resources folder and gives null when the
		/// asset is absent. Only GameObject and MonoBehaviour requests retry with "Cube", so
		/// LoadResourceFromFile&lt;GameObject&gt;("Missing") returns the cube while a Material
		/// request returns null.
		/// </summary>
		public T LoadResourceFromFile<T>( string resource ) where T : Object
		{
			var toReturn = Resources.Load<T>( resource );
			if (toReturn == null && ( typeof( T ) == typeof( GameObject ) || typeof( T ) == typeof( MonoBehaviour ) ))
			{
				toReturn = Resources.Load<T>( DefaultEntityResource );
			}

			return toReturn;
		}

		/// <summary>
		/// Lists the cached entries' names in cache order; it reads goCache directly, so Init must
		/// have run first to set the cache.
		/// </summary>
		public string[] GetAvailableEntityResources()
		{
			var toReturn = new string[goCache.m_cache.Count];
			for (var i = 0; i < toReturn.Length; ++i)
			{
				toReturn[i] = goCache.m_cache[i].name;
			}

			return toReturn;
		}
	}

	[AddComponentMenu( "" )]
	public class UnityResourceLoaderSystemBootstrap : SystemBootstrap<UnityResourceLoaderSystem>, ISystemBootstrap<IResourceLoaderSystem<Object, GameObject>>
	{
		/// <summary>
		/// Optional cache assigned in the inspector; leaving it null lets the system search the
		/// scene in its own Init.
		/// </summary>
		[SerializeField]
		private UnityGameObjectCache goCache;

		protected override UnityResourceLoaderSystem CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new UnityResourceLoaderSystem( goCache );
		}

		protected override void Init(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem, UnityResourceLoaderSystem system )
		{
			base.Init(systemAccessor, conversionSystem, system );

			// Reassigns the serialized cache after init when one is set; a null field here keeps any
			// cache the system found on its own.
			if (goCache != null)
			{
				system.goCache = goCache;
			}
		}

		IResourceLoaderSystem<Object, GameObject> ISystemBootstrap<IResourceLoaderSystem<Object, GameObject>>.GetSystem( ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem( systemAccessor,conversionSystem );
		}
	}
}
