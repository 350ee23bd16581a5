/*
 * Declares plain data classes with public get/set properties that mirror the sections of a
 * scenario JSON document, with Rootobject as the root that TspParser deserializes into. The
 * classes hold no logic. They nest from Rootobject's arrays of missions, map entities, sides,
 * teams and actors down to coordinate objects. Several types share identical shapes yet are
 * separate types, so an instance of one cannot be assigned where the other is expected. Property
 * names follow the JSON keys' spelling and case, so under name-based binding a renamed property
 * stops loading its key.
 */
using System;

namespace Quasator
{
	/// <summary>
	/// Properties the JSON never sets keep their defaults: null for arrays and objects, and zero or
	/// false for numbers and bools.
	/// </summary>
	public class Rootobject
	{
		public Identification identification { get; set; }
		public Mission[] missions { get; set; }
		public Map map { get; set; }
		public Mapentity[] mapEntities { get; set; }
		public Side[] sides { get; set; }
		public Team[] teams { get; set; }
		public Actor[] actors { get; set; }
		public Equipment[] equipment { get; set; }
		public Task[] tasks { get; set; }
		public Trigger[] triggers { get; set; }
		public Script[] scripts { get; set; }
		public Xlearningaction[] xLearningActions { get; set; }
		public Xevent[] xEvents { get; set; }
	}

	public class Identification
	{
		/// <summary>
		/// TspParser logs this value, so a file without xId still logs 0.
		/// </summary>
		public int xId { get; set; }
		public string name { get; set; }
		public string trainingMode { get; set; }
		public string tadss { get; set; }
		public int difficulty { get; set; }
		public float version { get; set; }
		public string securityClass { get; set; }
		public string releaseRestriction { get; set; }
		public string purpose { get; set; }
		public string applicationDomain { get; set; }
		public string description { get; set; }
		public string useLimitation { get; set; }
		public string measurementUnits { get; set; }
		public string coordinateFormat { get; set; }
		/// <summary>
		/// eventHistory and keywords are plain string arrays, while authors, changeHistory and
		/// supportingRefs are arrays of the object types below.
		/// </summary>
		public string[] eventHistory { get; set; }
		public string[] keywords { get; set; }
		public string glyph { get; set; }
		public Author[] authors { get; set; }
		public Pubstatus pubStatus { get; set; }
		public Changehistory[] changeHistory { get; set; }
		public Supportingref[] supportingRefs { get; set; }
	}

	public class Pubstatus
	{
		/// <summary>
		/// stateDate stays a string, as do changeDate and pubDate. Only Environment.localDateTime
		/// and Mission.startTime are parsed as DateTime.
		/// </summary>
		public string state { get; set; }
		public string stateDate { get; set; }
	}

	/// <summary>
	/// Author and Changeauthor have the same four string fields but are separate types, so an
	/// Author cannot be assigned to Changehistory.changeAuthor.
	/// </summary>
	public class Author
	{
		public string name { get; set; }
		public string rank { get; set; }
		public string organization { get; set; }
		public string email { get; set; }
	}

	public class Changehistory
	{
		public string changeDescription { get; set; }
		public string changeDate { get; set; }
		public Changeauthor changeAuthor { get; set; }
	}

	public class Changeauthor
	{
		public string name { get; set; }
		public string rank { get; set; }
		public string organization { get; set; }
		public string email { get; set; }
	}

	/// <summary>
	/// refNumber is a string, so identifiers with letters or leading zeros are kept exactly as
	/// written.
	/// </summary>
	public class Supportingref
	{
		public string refTitle { get; set; }
		public string refNumber { get; set; }
		public string pubDate { get; set; }
		public string fileType { get; set; }
		public string refUrl { get; set; }
		public string chapPagePara { get; set; }
	}

	/// <summary>
	/// realMap and xMap hold two nearly identical map descriptions; Xmap adds an int xMapId and an
	/// rMapId string.
	/// </summary>
	public class Map
	{
		public Realmap realMap { get; set; }
		public Xmap xMap { get; set; }
		public Environment environment { get; set; }
	}

	public class Realmap
	{
		public string mapId { get; set; }
		public Nwrefpoint nwRefPoint { get; set; }
		public Serefpoint seRefPoint { get; set; }
		public int coordPrecision { get; set; }
		public string mapRegion { get; set; }
		public string mapCountry { get; set; }
		public string mapMGRSGrid { get; set; }
	}

	/// <summary>
	/// Latitude and longitude are float arrays and altitude is an int array, so one reference point
	/// can carry several numbers per axis; altitudes are whole numbers.
	/// </summary>
	public class Nwrefpoint
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	public class Serefpoint
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	public class Xmap
	{
		public int xMapId { get; set; }
		public string rMapId { get; set; }
		public Nwrefpoint1 nwRefPoint { get; set; }
		public Serefpoint1 seRefPoint { get; set; }
		public int coordPrecision { get; set; }
		public string mapRegion { get; set; }
		public string mapCountry { get; set; }
		public string mapMGRSGrid { get; set; }
	}

	/// <summary>
	/// Nwrefpoint1 and Serefpoint1 repeat the Nwrefpoint shape for Xmap, so reference points cannot
	/// be moved between the two map types without copying.
	/// </summary>
	public class Nwrefpoint1
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	public class Serefpoint1
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	/// <summary>
	/// Inside namespace Quasator, the name Environment binds to this class ahead of
	/// System.Environment. A file outside this namespace that imports both System and Quasator must
	/// qualify the name, or the reference is ambiguous.
	/// </summary>
	public class Environment
	{
		/// <summary>
		/// This is the only field here parsed into a DateTime. Sunrise, sunset and the UTC offset
		/// stay strings, so this class applies no offset to the time.
		/// </summary>
		public DateTime localDateTime { get; set; }
		public string utcOffsetMinutes { get; set; }
		public string localSunRise { get; set; }
		public string localSunSet { get; set; }
		public int temperature { get; set; }
		public float baroPressure { get; set; }
		public int dewpointTemp { get; set; }
		public int humidityLevel { get; set; }
		public string cloudCover { get; set; }
		public int meanVisibilityDistance { get; set; }
		public int fogDensity { get; set; }
		public int fogHeiight { get; set; }
		public int precipLevel { get; set; }
		public int mudLevel { get; set; }
		public int iceLevel { get; set; }
		public int snowLevel { get; set; }
		public int windDirMean { get; set; }
		public int windSpdMean { get; set; }
		public int windGusts { get; set; }
		public bool cbrnActive { get; set; }
	}

	public class Mission
	{
		public int xMsnId { get; set; }
		public string rMsnId { get; set; }
		public string situation { get; set; }
		public string condition { get; set; }
		public string intent { get; set; }
		public string limits { get; set; }
		public DateTime startTime { get; set; }
		public Tacticaloverlay[] tacticalOverlays { get; set; }
		public Tacticalobjective[] tacticalObjectives { get; set; }
		/// <summary>
		/// startTime is parsed as a DateTime, but timeToComplete stays a string, so any duration
		/// arithmetic needs its own parsing.
		/// </summary>
		public string timeToComplete { get; set; }
		public Commandcontrol commandControl { get; set; }
		public Communications communications { get; set; }
		public Enemy enemy { get; set; }
		public Terrainstate terrainState { get; set; }
		public string resourceSupport { get; set; }
		public Civilsituation civilSituation { get; set; }
		public Rulesofengagement rulesOfEngagement { get; set; }
	}

	public class Commandcontrol
	{
		public int xUnit { get; set; }
		public string callSign { get; set; }
		public string commChan { get; set; }
	}

	public class Communications
	{
		public string team { get; set; }
		public string altTeam { get; set; }
		public string command { get; set; }
		public string altCommand { get; set; }
	}

	public class Enemy
	{
		public string size { get; set; }
		public string capacity { get; set; }
		public string unitType { get; set; }
		public string enemyMission { get; set; }
		public string enemyDisposition { get; set; }
		public string enemyIntel { get; set; }
	}

	/// <summary>
	/// Repeats temperature, cloudCover and meanVisibilityDistance from Environment as separate
	/// fields; nothing here keeps the two in step.
	/// </summary>
	public class Terrainstate
	{
		public string[] terrainTypes { get; set; }
		public int temperature { get; set; }
		public int humidity { get; set; }
		public string cloudCover { get; set; }
		public int meanVisibilityDistance { get; set; }
		public string keyTerrain { get; set; }
		public string obstacles { get; set; }
		public string coverConcealment { get; set; }
	}

	public class Civilsituation
	{
		public string sentiment { get; set; }
		public string posture { get; set; }
	}

	public class Rulesofengagement
	{
		public string threatWarning { get; set; }
		public string weaponStatus { get; set; }
		public string[] roeGuidance { get; set; }
	}

	/// <summary>
	/// An overlay has two coordinate objects: Mgrscoord, with float latitude and longitude arrays
	/// and an int altitude array, and Gcccoord, with int x, y and z arrays.
	/// </summary>
	public class Tacticaloverlay
	{
		public int overlayId { get; set; }
		public string overlayName { get; set; }
		public string overlayClass { get; set; }
		public string overlayType { get; set; }
		public Mgrscoord mgrsCoord { get; set; }
		public Gcccoord gccCoord { get; set; }
	}

	public class Mgrscoord
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	public class Gcccoord
	{
		public int[] x { get; set; }
		public int[] y { get; set; }
		public int[] z { get; set; }
	}

	public class Tacticalobjective
	{
		public int tacticalObjectiveId { get; set; }
		public string objectiveDescription { get; set; }
		public int overlay { get; set; }
	}

	/// <summary>
	/// Map entities are identified both by the int mapObjectId and by the string entityId; smoke
	/// and fire are flags, and smokeDegree is a separate int.
	/// </summary>
	public class Mapentity
	{
		public int mapObjectId { get; set; }
		public string entityId { get; set; }
		public string objectName { get; set; }
		public Entitylocation entityLocation { get; set; }
		public string modelType { get; set; }
		public string modelUri { get; set; }
		public int sizeChange { get; set; }
		public int azimuthalDirection { get; set; }
		public int altitudeOffset { get; set; }
		public bool smoke { get; set; }
		public int smokeDegree { get; set; }
		public bool fire { get; set; }
	}

	/// <summary>
	/// geoCoord and xyzCoord are separate objects, and either one stays null if the JSON omits it.
	/// </summary>
	public class Entitylocation
	{
		public Geocoord geoCoord { get; set; }
		public Xyzcoord xyzCoord { get; set; }
	}

	public class Geocoord
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public int[] alt { get; set; }
	}

	/// <summary>
	/// Unlike in Geocoord, every axis array here, lat and lon included, is int, so fractional
	/// values cannot be held.
	/// </summary>
	public class Xyzcoord
	{
		public int[] lat { get; set; }
		public int[] lon { get; set; }
		public int[] alt { get; set; }
	}

	public class Side
	{
		public int sideId { get; set; }
		public string sideName { get; set; }
		public string country { get; set; }
		public string organization { get; set; }
		public string affiliation { get; set; }
	}

	public class Team
	{
		public int teamId { get; set; }
		public int assignedSide { get; set; }
		public string teamName { get; set; }
		public string unitType { get; set; }
		public string echelon { get; set; }
		public int commandTeam { get; set; }
		public bool teamOnMap { get; set; }
		/// <summary>
		/// teamLocation is typed object, so whatever JSON it holds comes back in the deserializer's
		/// untyped form and must be cast before use.
		/// </summary>
		public object teamLocation { get; set; }
		public string glyph { get; set; }
		public int[] teamMembers { get; set; }
	}

	/// <summary>
	/// Actor mixes identity, role flags, body values and behavior values; training and leadership
	/// are floats, while fitness, experience, zeal and resilience are ints.
	/// </summary>
	public class Actor
	{
		public int actorId { get; set; }
		public string entityId { get; set; }
		public string actorName { get; set; }
		public string priRole { get; set; }
		public string abbrev { get; set; }
		public bool leader { get; set; }
		public bool realPlayer { get; set; }
		public bool offMapPlayer { get; set; }
		public bool activePlayer { get; set; }
		public bool controlEntity { get; set; }
		public string modelType { get; set; }
		public string modelUri { get; set; }
		public string rank { get; set; }
		public string sex { get; set; }
		public string race { get; set; }
		public string behavior { get; set; }
		public float training { get; set; }
		public float leadership { get; set; }
		/// <summary>
		/// initScripts, actorTriggers and wounds are object arrays, so their elements are untyped
		/// and must be cast before use.
		/// </summary>
		public object[] initScripts { get; set; }
		public object[] actorTriggers { get; set; }
		public Actorlocation actorLocation { get; set; }
		/// <summary>
		/// bodyDirectoin and headDirection use separate types with the same fields: float x and y
		/// arrays and an int z array.
		/// </summary>
		public Bodydirectoin bodyDirectoin { get; set; }
		public Headdirection headDirection { get; set; }
		public string glyph { get; set; }
		public string bodyType { get; set; }
		public int bodyHeight { get; set; }
		public int fitness { get; set; }
		public string bodyPose { get; set; }
		public int blood { get; set; }
		public object[] wounds { get; set; }
		public string animation { get; set; }
		public int navigation { get; set; }
		public int experience { get; set; }
		public int zeal { get; set; }
		public int resilience { get; set; }
		public int specState { get; set; }
		public int[] actorEquipment { get; set; }
		public int equipmentInUse { get; set; }
	}

	/// <summary>
	/// Uses Geocoord1 and Xyzcoord1, whose altitude arrays are floats, unlike the int alt in
	/// Geocoord.
	/// </summary>
	public class Actorlocation {
		public Geocoord1 geoCoord { get; set; }
		public Xyzcoord1 xyzCoord { get; set; }
	}

	public class Geocoord1
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public float[] alt { get; set; }
	}

	public class Xyzcoord1
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public float[] alt { get; set; }
	}

	public class Bodydirectoin
	{
		public float[] x { get; set; }
		public float[] y { get; set; }
		public int[] z { get; set; }
	}

	public class Headdirection
	{
		public float[] x { get; set; }
		public float[] y { get; set; }
		public int[] z { get; set; }
	}

	public class Equipment
	{
		public int itemId { get; set; }
		public string entityId { get; set; }
		public string itemName { get; set; }
		public string itemType { get; set; }
		public Itemlocation itemLocation { get; set; }
		public Itemdirection itemDirection { get; set; }
		public bool reusable { get; set; }
		public bool carried { get; set; }
		public string modelUri { get; set; }
		public string itemState { get; set; }
		public string itemStatus { get; set; }
		public string ammoType { get; set; }
		public int ammoQty { get; set; }
		public bool loaded { get; set; }
		public int user { get; set; }
		public int loader { get; set; }
	}

	public class Itemlocation
	{
		public Geocoord2 geoCoord { get; set; }
		public Xyzcoord2 xyzCoord { get; set; }
	}

	public class Geocoord2
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public float[] alt { get; set; }
	}

	/// <summary>
	/// Has the same float-array shape as Xyzcoord1. The numbered copies keep item, actor and map
	/// coordinates as distinct types.
	/// </summary>
	public class Xyzcoord2
	{
		public float[] lat { get; set; }
		public float[] lon { get; set; }
		public float[] alt { get; set; }
	}
}
