/*
 * Plain data structs, each an IEntityComponent, that hold one person's profile in sections:
 * organization and unit details, height and weight, marksmanship results, and one string per
 * battle drill. DigitalTwinAggregateData bundles five of these sections as fields. DigitalTwinData
 * is a separate flat record with name, rank, movement speed, size, accuracy and two asset strings.
 * None of the structs hold logic, so all filling and reading happens in the code that uses them.
 */
using UnityEngine;
using Branelor;

namespace Quasator
{
	/// <summary>
	/// The aggregate is a struct, so it and its nested sections are copied by value: editing a copy
	/// leaves the stored component unchanged.
	/// </summary>
	public struct DigitalTwinAggregateData : IEntityComponent
    {
        public DigitalTwinArmyOrgServerData ArmyOrgServerData;
        public DigitalTwinArmyTrainingInfoSystemData ArmyTrainingInfoSystemData;
        public DigitalTwinOEDataIntegrationNetworkData ArmyTrainingODINData;
        public DigitalTwinMarksmanshipData MarksmanshipData;
        public DigitalTwinBattleDrillData BattleDrillData;
    }
    [System.Serializable]
    public struct DigitalTwinArmyOrgServerData : IEntityComponent
    {
        public string firstName;
        public string middleName;
        public string lastName;
        public string rank;
        public string email;
        /// <summary>
        /// Unset ids stay 0 and unset strings stay null, as in any default struct.
        /// </summary>
        public int billetId;
        public string billetName;
        public int unitID;
        public string unitName;
        public string echelon;
        public string organization;
    }
    [System.Serializable]
    public struct DigitalTwinArmyTrainingInfoSystemData : IEntityComponent
    {
        public float height; // in inches
        public float weight; // in lbs
    }

    [System.Serializable]
    public struct DigitalTwinBattleDrillData : IEntityComponent
    {
        /// <summary>
        /// Each drill field is a string named by its code as it stands; nothing here parses or
        /// checks its contents.
        /// </summary>
        public string BD071COM0513;
        public string BD071COM0608;
        public string BD071COM0502;
        public string BD071COM0510;
        public string BD113COM1022;
        public string BD071COM0801;
        public string BD113COM2070;
        public string BD071COM1004;
        public string BD081COM1001;
        public string BD081COM1005;
        public string BD081COM1023;
        public string BD081COM1007;
        public string BD052COM1271;
        public string BD052COM3261;
        public string BD071COM4407;
        public string BD071COM0512;
        public string BD052COM1270;
        public string BD071COM0501;
    }
    /// <summary>
    /// These component names are fixed as they are the
    /// KEY for Nexus! CAN NOT BE CHANGED!
    /// </summary>
    [System.Serializable]
    public struct DigitalTwinData : IEntityComponent
    {
        public string firstName;
        public string middleName;
        public string lastName;
        public string rank;
        public float movementSpeed;
        public float height;
        public float weight;
        public float accuracy;
        public string menuDisplayAsset;
        public string runtimeAsset;

    }
    [System.Serializable]
    public struct DigitalTwinMarksmanshipData : IEntityComponent
    {
        public bool marksmanshipWeaponExp;
        public bool marksmanshipWeaponTraining;
        public bool marksmanshipWeaponFamiliarity;
        public float meanAim;
        public float trigger;
        public float hold;
        /// <summary>
        /// This is kept apart from DigitalTwinData.accuracy, and nothing here copies one into the
        /// other.
        /// </summary>
        public float accuracy_FN;
        public float meanRingScore;
        public float precision;
        public float aimSD;
    }
    /// <summary>
    /// This repeats the organization fields of DigitalTwinArmyOrgServerData, without the name and
    /// rank fields.
    /// </summary>
    [System.Serializable]
    public struct DigitalTwinOEDataIntegrationNetworkData : IEntityComponent
    {
        public string email;
        public int billetId;
        public string billetName;
        public int unitID;
        public string unitName;
        public string echelon;
        public string organization;
    }
}
