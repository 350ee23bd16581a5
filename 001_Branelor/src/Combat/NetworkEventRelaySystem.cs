/*
 * Implements the event relay by forwarding most requests to the injected network system while
 * consulting the weapon action system locally. FireWeapon builds a single-shot Attack and, only
 * when CanFire allows it, forwards it over the network and then raises a local WeaponFired event.
 * ReloadWeapon never touches the network and starts a reload directly on the weapon action system.
 * Malfunction, repair, text, highlight, audio, input and time-of-day calls pass their arguments
 * straight through.
 */
namespace Branelor.Combat
{
    public class NetworkEventRelaySystem : Branelor.BaseSystem, Branelor.Combat.IEventRelaySystem
    {
        private Branelor.Network.INetworkSystem   networkSystem;
        private Branelor.Combat.IWeaponActionSystem waSystem;

        public NetworkEventRelaySystem(Branelor.Network.INetworkSystem networkSystem, Branelor.Combat.IWeaponActionSystem weaponActionSystem)
            : base()
        {
            this.networkSystem = networkSystem;
            this.waSystem = weaponActionSystem;
        }

        public void MalfunctionEquipment(Entity item, float duration)
        {
            // Malfunction and repair share one network call; true marks a malfunction and false a
            // repair, each with the given duration.
            this.networkSystem.MalfunctionEquipment(item, true, duration);
        }

        public void RepairEquipment(Entity item, float duration)
        {
            this.networkSystem.MalfunctionEquipment(item, false, duration);
        }

        public void FireWeapon(Entity shooter, Entity weapon, Ray trajectory)
        {
            // The Attack is built before the check but used only when firing is allowed;
            // numAttacks 1 matches numShots 1 in the event below.
            var attack = new Attack
                         {
                             attacker = shooter,
                             weapon   = weapon,
                             trajectory = trajectory,
                             numAttacks = 1,
                         };

            // Checked here even when the caller already checked, so a refused shot sends nothing
            // and raises no event.
            if(waSystem.CanFire(weapon))
            {
                this.networkSystem.FireWeapon(attack);

                // The ammo field carries the weapon's AmmoCapacity as read at dispatch time; this
                // method discharges no rounds itself.
                this.api.eventSystem.DispatchEvent<Branelor.Events.WeaponFiredEvent>(Branelor.Events.SimulationEventTypes.WeaponFired, new Branelor.Events.WeaponFiredEvent
                                                                                                                              {
                                                                                                                                  shooter    = shooter,
                                                                                                                                  weapon     = weapon,
                                                                                                                                  numShots   = 1,
                                                                                                                                  trajectory = trajectory,
                                                                                                                                  ammo       = this.ecs.GetComponent<AmmoCapacity>(weapon)
                                                                                                                              });
            }
        }

        public void SendTextMessage(string message, float duration)
        {
            this.networkSystem.SendTextMessage(message, duration);
        }

        /// <summary>
        /// Overload that also hands a receiver entity to the network system.
        /// </summary>
        public void SendTextMessage(Branelor.Entity receiver, string message, float duration)
        {
            this.networkSystem.SendTextMessage(receiver, message, duration);
        }

        public void SetHighlight(Branelor.Entity entity, bool highlight)
        {
            this.networkSystem.SetHighlight(entity, highlight);
        }

        public void PlayAudio(string audioClip, Vector3 position)
        {
            this.networkSystem.PlayAudio(audioClip, position);
        }

        // Targeted version of PlayAudio
        public void PlayAudio(Entity receiver, string audioClip, Vector3 position)
        {
            this.networkSystem.PlayAudio(receiver, audioClip, position);
        }

        private void PlayAudioInternal(string audioClip, Vector3 position)
        {
            // Raises PlaySfx on the local event system instead of going through the network.
            this.api.eventSystem.DispatchEvent<Branelor.Events.PlaySfxEvent>(Branelor.Events.SimulationEventTypes.PlaySfx, new Branelor.Events.PlaySfxEvent
                                                                                                                 {
                                                                                                                     name     = audioClip,
                                                                                                                     position = position
                                                                                                                 });
        }

        public void SendInput(Branelor.Entity sender, KeyCode key)
        {
            this.networkSystem.SendInput(sender, key);
        }

        public void ReloadWeapon(Entity reloader, Entity weapon)
        {
            // A weapon already reloading is skipped, so repeated requests do not restart its
            // timer; the duration comes from the weapon action system's defaultReloadTime.
            if(!waSystem.IsReloading(weapon))
                waSystem.Reload(weapon, waSystem.defaultReloadTime);
        }

        public void SetTimeOfDay(int hour)
        {
            // Forwards the hour unchanged; no range check is made here.
            this.networkSystem.SetTimeOfDay(hour);
        }
    } // class NetworkEventRelaySystem
} // namespace Branelor.Combat
