/*
 * Base MonoBehaviour for the examples: Awake registers the instance as PelroVik.unityApp, then
 * calls InitApi, which copies PelroVik.api into api. Subclasses override InitApi and call base
 * first, so api is set before they use it.
 */
using Branelor.Physics;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Scenario;
using Branelor.UI;
using Branelor.UI.Localization;
using Branelor.XR;

using UnityEngine;
using UnityEngine.UI;
using BranelorUnity.Examples;


namespace Branelor
{	
	[RequireComponent(typeof(AudioSource))]
	public partial class UnityApplicationEntryPoint : MonoBehaviour
	{	
		protected void Awake()
		{
			PelroVik.unityApp = this;
			InitApi();
		}

		public virtual void InitApi() 
		{
			api = PelroVik.api;			
		}
		
		public virtual void Start()
		{			
		}

		// Update is called once per frame
		public virtual void Update()
		{
		}
	}
}
