/*
 * At startup, reads dataPath/Data/<asset name>.json from disk rather than the TextAsset's own
 * text. It deserializes the file into Rootobject and logs the path and identification.xId.
 */
using Branelor;
using UnityEngine;
using Logger = Branelor.Logger;

namespace Quasator
{
	public class TspParser : UnityApplicationEntryPoint
	{
		public TextAsset m_tspData;

		public override void InitApi()
		{
			base.InitApi();
			string path = api.applicationSystem.dataPath + "/Data/" + m_tspData.name + ".json";
			Logger.Log(path);

			Rootobject rootobject = JsonUtils.JsonDeserializeFromFile< Rootobject>(path);

			Logger.Log(rootobject.identification.xId.ToString());
		}
	}
}
