/*
 * Implements ITransformSystem on Unity Transforms: each method resolves the entity to its
 * GameObject through gameObjectSystem, reads or writes the Transform, and converts vectors and
 * quaternions with the Branelor extension methods. Hierarchy queries run the other way, turning
 * each child GameObject's instance ID back into an Entity with ConvertToEntity. Apart from
 * GetChildrenRecursively, the methods expect the entity to map to a GameObject, because the result
 * of GetGameObject is dereferenced directly. The bootstrap at the end creates the system with no
 * arguments and exposes it as ITransformSystem.
 */
using UnityEngine;

namespace Branelor
{
	/// <summary>
	///  The UnityTransformSystem will manipulate the transform of a Unity GameObject
	/// </summary>
	public class UnityMonoTransformSystem : UnityBaseSystem, ITransformSystem
	{
		public override int priority { get; set; } = -49;

		/// <summary>
		/// Returns direct children only, in sibling order. The array length comes from
		/// GetNumChildren, which reads the same childCount, so every slot is filled. For example, a
		/// parent with children A and B, where B has child C, gives [A, B].
		/// </summary>
		public Entity[] GetChildren( Entity entity )
		{
			var children = new Entity[GetNumChildren( entity )];
			var transform = gameObjectSystem.GetGameObject( entity ).transform;
			for (var i = 0; i < transform.childCount; i++)
			{
				var child = transform.GetChild( i );
				children[i] = gameObjectSystem.ConvertToEntity( child.gameObject.GetInstanceID() );
			}

			return children;
		}

		/// <summary>
		/// Includes the entity itself and inactive descendants at every depth, because
		/// GetComponentsInChildren with true also counts the object's own Transform; the parent, A,
		/// B and C tree yields four entries. Returns an empty array when no GameObject is found.
		/// </summary>
		public Entity[] GetChildrenRecursively( Entity entity )
		{
			var go = gameObjectSystem.GetGameObject( entity );
			if (go == null)
			{
				return new Entity[0];
			}

			var transform = go.transform;
			var children = transform.GetComponentsInChildren<Transform>( true );
			var entries = new Entity[children.Length];
			for (var i = 0; i < children.Length; i++)
			{
				var child = children[i];
				entries[i] = gameObjectSystem.ConvertToEntity( child.gameObject.GetInstanceID() );
			}

			return entries;
		}

		/// <summary>
		/// Transform.Find searches direct children by name, or deeper levels with a slash-separated
		/// path such as "Arm/Hand"; on a miss, this method logs an error and returns Entity.Null.
		/// </summary>
		public Entity FindChild( Entity entity, string childName )
		{
			var foundChild = Entity.Null;
			var transform = gameObjectSystem.GetGameObject( entity ).transform;
			var child = transform.Find( childName );
			if (child != null)
			{
				foundChild = gameObjectSystem.ConvertToEntity( child.gameObject.GetInstanceID() );
			}
			else
			{
				Logger.LogErrorFormat( "Couldn't find child with name {0} on entity {1}",
					childName, gameObjectSystem.GetName( entity ) );
			}

			return foundChild;
		}

		/// <summary>
		/// Forward, right and up are the Transform's world-space axes, not its local ones.
		/// </summary>
		public Vector3 GetForwardDirection( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.forward.ToVector3();
		}

		public Vector3 GetLocalPosition( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.localPosition.ToVector3();
		}

		public Quaternion GetLocalRotation( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.localRotation.ToQuaternion();
		}

		public Vector3 GetLocalScale( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.localScale.ToVector3();
		}

		public int GetNumChildren( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.childCount;
		}

		/// <summary>
		/// Expects the entity to have a parent, since transform.parent is dereferenced without a
		/// check.
		/// </summary>
		public Entity GetParent( Entity entity )
		{
			return gameObjectSystem.ConvertToEntity(
				gameObjectSystem.GetGameObject( entity ).transform.parent.gameObject.GetInstanceID() );
		}

		public Vector3 GetPosition( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.position.ToVector3();
		}

		/// <summary>
		/// Builds a world-space pair from two getters, so the GameObject is looked up twice; the
		/// local variant below returns parent-relative values the same way.
		/// </summary>
		public Pair<Vector3, Quaternion> GetPositionAndRotation( Entity entity )
		{
			return new Pair<Vector3, Quaternion> {
				first = GetPosition( entity ),
				second = GetRotation( entity )
			};
		}

		public Pair<Vector3, Quaternion> GetLocalPositionAndRotation( Entity entity )
		{
			return new Pair<Vector3, Quaternion> {
				first = GetLocalPosition( entity ),
				second = GetLocalRotation( entity )
			};
		}

		public Vector3 GetRightDirection( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.right.ToVector3();
		}

		public Quaternion GetRotation( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.rotation.ToQuaternion();
		}

		public Vector3 GetUpDirection( Entity entity )
		{
			return gameObjectSystem.GetGameObject( entity ).transform.up.ToVector3();
		}

		/// <summary>
		/// Turns the object so its forward axis points at the world position, using Unity's default
		/// world up.
		/// </summary>
		public void LookAt( Entity entity, Vector3 position )
		{
			gameObjectSystem.GetGameObject( entity ).transform.LookAt( position.ToUnityVector3() );
		}

		/// <summary>
		/// Uses the target's world position, so the target must also map to a GameObject.
		/// </summary>
		public void LookAt( Entity entity, Entity target )
		{
			gameObjectSystem.GetGameObject( entity ).transform.LookAt( GetPosition( target ).ToUnityVector3() );
		}

		/// <summary>
		/// Unity's forward, right and up setters rotate the whole object so that the named axis
		/// points along the given vector.
		/// </summary>
		public void SetForwardDirection( Entity entity, Vector3 forward )
		{
			gameObjectSystem.GetGameObject( entity ).transform.forward = forward.ToUnityVector3();
		}

		public void SetLocalPosition( Entity entity, Vector3 position )
		{
			gameObjectSystem.GetGameObject( entity ).transform.localPosition = position.ToUnityVector3();
		}

		public void SetLocalRotation( Entity entity, Quaternion rotation )
		{
			gameObjectSystem.GetGameObject( entity ).transform.localRotation = rotation.ToUnityQuaternion();
		}

		/// <summary>
		/// The Euler overloads take degrees; this one sets parent-relative angles, while
		/// SetRotation(Entity, Vector3) sets world angles.
		/// </summary>
		public void SetLocalRotation( Entity entity, Vector3 euler )
		{
			gameObjectSystem.GetGameObject( entity ).transform.localEulerAngles = euler.ToUnityVector3();
		}

		/// <summary>
		/// Both Rotate overloads use Unity's default Space.Self, so the angles and the axis are in
		/// the object's local frame.
		/// </summary>
		public void Rotate( Entity entity, Vector3 degrees )
		{
			gameObjectSystem.GetGameObject( entity ).transform.Rotate( degrees.ToUnityVector3() );
		}

		public void Rotate( Entity entity, Vector3 axis, float degrees )
		{
			gameObjectSystem.GetGameObject( entity ).transform.Rotate( axis.ToUnityVector3(), degrees );
		}

		public void SetLocalScale( Entity entity, Vector3 scale )
		{
			gameObjectSystem.GetGameObject( entity ).transform.localScale = scale.ToUnityVector3();
		}

		/// <summary>
		/// Unity's SetParent keeps the world position, rotation and scale, so the local values
		/// change to match the new parent.
		/// </summary>
		public void SetParent( Entity entity, Entity parent )
		{
			gameObjectSystem.GetGameObject( entity ).transform.SetParent( gameObjectSystem.GetGameObject( parent ).transform );
		}

		public void SetPosition( Entity entity, Vector3 position )
		{
			gameObjectSystem.GetGameObject( entity ).transform.position = position.ToUnityVector3();
		}

		public void SetRightDirection( Entity entity, Vector3 right )
		{
			gameObjectSystem.GetGameObject( entity ).transform.right = right.ToUnityVector3();
		}

		public void SetRotation( Entity entity, Quaternion rotation )
		{
			gameObjectSystem.GetGameObject( entity ).transform.rotation = rotation.ToUnityQuaternion();
		}

		public void SetRotation( Entity entity, Vector3 euler )
		{
			gameObjectSystem.GetGameObject( entity ).transform.eulerAngles = euler.ToUnityVector3();
		}

		public void SetUpDirection( Entity entity, Vector3 up )
		{
			gameObjectSystem.GetGameObject( entity ).transform.up = up.ToUnityVector3();
		}

		/// <summary>
		/// Scans every descendant, inactive ones included, and compares entities. Because the list
		/// includes the entity's own Transform, IsChildOf(x, x) returns true.
		/// </summary>
		public bool IsChildOf( Entity entity, Entity potentialChild )
		{
			var transform = gameObjectSystem.GetGameObject( entity ).transform;
			var children = transform.GetComponentsInChildren<Transform>( true );
			foreach (var child in children)
			{
				var childEntity = gameObjectSystem.ConvertToEntity( child.gameObject.GetInstanceID() );
				if (childEntity == potentialChild)
					return true;
			}

			return false;
		}
	}

	[AddComponentMenu( "" )]
	public class UnityMonoTransformSystemBootstrap : SystemBootstrap<UnityMonoTransformSystem>, ISystemBootstrap<ITransformSystem>
	{
		protected override UnityMonoTransformSystem CreateSystem( ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return new UnityMonoTransformSystem();
		}

		ITransformSystem ISystemBootstrap<ITransformSystem>.GetSystem( ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}
	}
}
