/*
 * Converts between the simulation's own entity, vector, health, time, coordinate-system, role and
 * event types and their protobuf message counterparts, mostly as extension methods. Entity mapping
 * goes through an ISimulationIDSystem: outgoing messages carry the simulation id, and incoming
 * messages are resolved back to an engine entity from that id. The enum conversions go through
 * EnumUtils.ParseEnum. The array overload of GetSimulatedEntities wraps its input in a
 * RepeatedField so both overloads share one loop.
 */
using System;
using Branelor.Scenario;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Branelor;
using Branelor.Combat;
using Branelor.Math;
using Branelor.Lorvafen;
using BranelorProtoVector3 = Branelor.Lorvafen.Protobuf.Vector3;
using BranelorProtoEntity = Branelor.Lorvafen.Protobuf.Entity;
using BranelorProtoHealth = Branelor.Lorvafen.Protobuf.Health;

namespace Branelor.Lorvafen.Protobuf
{
	public static class ProtobufUtils
	{
		public static Branelor.Entity GetEntity(int id, ISimulationIDSystem simIDSystem)
		{
			var entity = simIDSystem.GetEntityFromID(id);
			// A failed lookup is only logged and the Null entity is still returned, so callers
			// must check for it themselves.
			if (entity == Branelor.Entity.Null)
				Logger.LogErrorFormat("Unable to determine entity from simulation id {0}", id);

			return entity;
		}

		public static int GetSimulationID(Branelor.Entity entity, ISimulationIDSystem simIDSystem)
		{
			return simIDSystem.GetID(entity).id;
		}

		public static Branelor.Vector3 GetBranelorVector(this BranelorProtoVector3 pos)
		{
			return new Branelor.Vector3()
			{
				x = pos.X,
				y = pos.Y,
				z = pos.Z,
			};
		}

		public static BranelorProtoVector3 GetProtoVector(this Branelor.Vector3 pos)
		{
			return new BranelorProtoVector3()
			{
				X = pos.x,
				Y = pos.y,
				Z = pos.z,
			};
		}

		public static BranelorProtoEntity GetEntity(this Branelor.Entity entity, IEntitySystem entitySystem,
											   ISimulationIDSystem simIDSystem)
		{
			// EngineID is the raw entity cast to int, while SimID comes from the id system; only
			// SimID is read back by GetEntityFromProtoMsg.
			return new BranelorProtoEntity()
			{
				EngineID = (int)entity,
				Name = entitySystem.GetName(entity),
				SimID = simIDSystem.GetID(entity).id,
			};
		}

		public static Branelor.Entity GetEntityFromProtoMsg(this BranelorProtoEntity protoEntity, ISimulationIDSystem simIDSystem)
		{
			// A missing message yields Entity.Null without a lookup, and unlike GetEntity no error
			// is logged.
			if (protoEntity == null)
				return Branelor.Entity.Null;
			return simIDSystem.GetEntityFromID(protoEntity.SimID);
		}

		public static Branelor.Health GetEntityHealthFromProtoMsg(this BranelorProtoHealth protoEntityHealth)
		{
			return new Branelor.Health()
			{
				current = protoEntityHealth.Current,
				max = protoEntityHealth.Max
			};
		}

		public static BranelorProtoHealth GetEntityHealth(this Branelor.Health health)
		{
			return new BranelorProtoHealth()
			{
				Current = (int)health.current,
				Max = (int)health.max
			};
		}

		public static DateTime GetTimeStampFromProtoMsg(this Timestamp timeOfDay)
		{
			return new DateTime()
			{
				dateTime = timeOfDay.ToDateTime()
			};
		}

		public static Timestamp GetTimeStamp(this DateTime dateTime)
		{
			// Converted to UTC first because the protobuf Timestamp conversion requires a UTC
			// DateTime.
			return dateTime.dateTime.ToUniversalTime().ToTimestamp();
		}

		public static Branelor.Math.GlobalCoordinateSystem GetGcsFromProtoMsg(Protobuf.GlobalCoordinateSystem gcs)
		{
			return EnumUtils.ParseEnum<Branelor.Math.GlobalCoordinateSystem>(gcs, true);
		}

		public static Protobuf.GlobalCoordinateSystem GetGcs(Branelor.Math.GlobalCoordinateSystem gcs)
		{
			return EnumUtils.ParseEnum<Protobuf.GlobalCoordinateSystem>(gcs, true);
		}

		public static Branelor.Combat.RoleType GetBranelorRoleType(this Protobuf.RoleType roleType)
		{
			return EnumUtils.ParseEnum<Branelor.Combat.RoleType>(roleType, true);
		}

		public static Protobuf.RoleType GetProtoRoleType(this Branelor.Combat.RoleType roleType)
		{
			return EnumUtils.ParseEnum<Protobuf.RoleType>(roleType, true);
		}
		public static Branelor.Lorvafen.EventType GetBranelorLorvafenEventType(Protobuf.EventType eventType)
		{
			return EnumUtils.ParseEnum<Branelor.Lorvafen.EventType>(eventType, true);
		}

		public static Protobuf.EventType GetProtoLorvafenEventType(Branelor.Lorvafen.EventType roleType)
		{
			return EnumUtils.ParseEnum<Protobuf.EventType>(roleType, true);
		}

		public static SimulatedEntity[] GetSimulatedEntities(BranelorProtoEntity[] entities)
		{
			// Copies the array into a RepeatedField so the other overload does all the mapping.
			var repeatedEntities = new RepeatedField<BranelorProtoEntity>();
			repeatedEntities.Add(entities);
			return GetSimulatedEntities(repeatedEntities);
		}

		public static SimulatedEntity[] GetSimulatedEntities(RepeatedField<BranelorProtoEntity> entities)
		{
			var simEntities = new SimulatedEntity[entities.Count];
			for (int i = 0; i < simEntities.Length; i++)
			{
				// Each message becomes a SimulatedEntity holding only its SimID and Name, and
				// EngineID is not carried over; for example, three messages give a three-element
				// array in the same order, and an empty input gives an empty array.
				simEntities[i] = new SimulatedEntity()
				{
					simID = new SimulationID()
					{
						id = entities[i].SimID
					},
					name = entities[i].Name,
				};
			}

			return simEntities;
		}
	}
}
