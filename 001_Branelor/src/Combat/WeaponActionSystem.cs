/*
 * Keeps each weapon's firing state in ECS components and advances it once per Update. Reload,
 * Malfunction and Repair install ReloadTimer, MalfunctionTimer and RepairTimer components and
 * raise start events. Update walks every entity with a Weapon component, ticks each timer by dt,
 * refills ammo when a reload ends and removes malfunction and repair timers when they expire,
 * raising the matching finished events. Fire starts the AttackTimer and discharges one round,
 * while CanFire combines the reloading, malfunction, safety, attack timer and loaded-round checks.
 * Safety and up flags live on the Weapon component itself, and the equipment system only supplies
 * owners for event payloads.
 */
namespace Branelor.Combat
{
    public class WeaponActionSystem : Branelor.BaseSystem, Branelor.Combat.IWeaponActionSystem
    {
        /// <summary>
        /// Initial value for defaultReloadTime; its unit follows whatever dt the simulation passes
        /// to Update.
        /// </summary>
        private const float DefaultReloadTime = 2.0f;

        /// <summary>
        /// Injected through the constructor; every use here looks up a weapon's owner for an event
        /// payload.
        /// </summary>
        protected Branelor.Combat.IEquipmentSystem equipmentSystem { get; private set; }

        /// <summary>
        /// Settable at run time; NetworkEventRelaySystem.ReloadWeapon uses it as the reload
        /// duration.
        /// </summary>
        public float defaultReloadTime { get; set; }

        /// <summary>
        /// Holds entities that had a Weapon component when created and drops them on destruction if
        /// they still have one.
        /// </summary>
        private System.Collections.Generic.List<Branelor.Entity> m_weapons = new System.Collections.Generic.List<Branelor.Entity>();

        public WeaponActionSystem(Branelor.Combat.IEquipmentSystem equipmentSystem)
            : base()
        {
            this.equipmentSystem = equipmentSystem;
            this.defaultReloadTime = DefaultReloadTime;
        }

        public override void Init()
        {
            base.Init();

            // Listeners are registered in Init, so entities created before Init runs are not
            // recorded in m_weapons.
            api.eventSystem.AddListener<Branelor.Events.WeaponReloadFinishedEvent>(Branelor.Events.SimulationEventTypes.WeaponReloadFinished, OnWeaponReloadFinished);
            api.eventSystem.AddListener<Branelor.Events.EntityCreatedEvent>(Branelor.Events.SimulationEventTypes.EntityCreated, OnEntityCreated);
            api.eventSystem.AddListener<Branelor.Events.EntityDestroyedEvent>(Branelor.Events.SimulationEventTypes.EntityDestroyed, OnEntityDestroyed);
        }

        private void OnEntityCreated(Branelor.Events.EntityCreatedEvent e)
        {
            if(this.ecs.HasComponent<Branelor.Combat.Weapon>(e.entity))
                m_weapons.Add(e.entity);
        }

        private void OnEntityDestroyed(Branelor.Events.EntityDestroyedEvent e)
        {
            if(this.ecs.HasComponent<Branelor.Combat.Weapon>(e.entity))
                m_weapons.Remove(e.entity);
        }

        private void OnWeaponReloadFinished(Branelor.Events.WeaponReloadFinishedEvent e)
        {

        }

        public override void Update(float dt)
        {
            base.Update(dt);

            // Reload and Repair timers
            var results = this.ecs.GetEntitiesWith(typeof(Branelor.Combat.Weapon));
            // Every entity with a Weapon component is visited each Update; timers on other
            // entities never advance.
            for(int i = 0; i < results.entities.Length; ++i)
            {
                var weapon = results.entities[i];
                if(this.ecs.HasComponent<Branelor.Combat.ReloadTimer>(weapon))
                {
                    var t = this.ecs.GetComponent<Branelor.Combat.ReloadTimer>(weapon);
                    // Only a running reload advances; an idle ReloadTimer keeps its value but is
                    // still written back below.
                    if(t.isReloading)
                    {
                        t.current += dt;
                        // Completion refills to maxRounds regardless of how many rounds remained:
                        // with 3 of 30 loaded and duration 2, the frame that carries current to 2
                        // or more turns isReloading false and sets currentRounds to 30.
                        if(t.current >= t.duration)
                        {
                            t.isReloading = false;

                            // AmmoCapacity is read without a presence check, so a weapon that
                            // reloads must carry one.
                            var ammo = this.ecs.GetComponent<Branelor.Combat.AmmoCapacity>(weapon);
                            ammo.currentRounds = ammo.maxRounds;
                            this.ecs.SetComponent<Branelor.Combat.AmmoCapacity>(weapon, ammo);

                            // The event carries the refilled ammo and the owner reported by the
                            // equipment system.
                            this.api.eventSystem.DispatchEvent<Branelor.Events.WeaponReloadFinishedEvent>(Branelor.Events.SimulationEventTypes.WeaponReloadFinished, new Branelor.Events.WeaponReloadFinishedEvent
                                                                                                                                                         {
                                                                                                                                                             reloader = equipmentSystem.GetOwner(weapon),
                                                                                                                                                             weapon   = weapon,
                                                                                                                                                             ammo     = ammo
                                                                                                                                                         });
                        }
                    }
                    // Written back after modification so the ECS store holds the advanced time and
                    // the cleared flag.
                    this.ecs.SetComponent<Branelor.Combat.ReloadTimer>(weapon, t);                          
                }

                if(this.ecs.HasComponent<Branelor.Combat.RepairTimer>(weapon))
                {
                    var time = this.ecs.GetComponent<Branelor.Combat.RepairTimer>(weapon);
                    // prevTime lets the finish trigger on the frame that crosses duration rather
                    // than on every later frame.
                    var prevTime = time.current;
                    time.current += dt;
                    this.ecs.SetComponent<Branelor.Combat.RepairTimer>(weapon, time);

                    // A zero duration finishes on the first Update after Repair: with duration 0
                    // and prevTime 0 the crossing test fails because 0 < 0 is false, so the
                    // explicit zero check is what completes it.
                    if((prevTime < time.duration && time.current >= time.duration) || time.duration == 0f)
                    {
                        this.api.eventSystem.DispatchEvent<Branelor.Events.ItemRepairFinishedEvent>(Branelor.Events.SimulationEventTypes.ItemRepairFinished, new Events.ItemRepairFinishedEvent
                                                                                                                                                    {
                                                                                                                                                        owner   = equipmentSystem.GetOwner(weapon),
                                                                                                                                                        item = weapon
                                                                                                                                                    });

                        // Finishing a repair clears the malfunction too, so the malfunction block
                        // below finds no MalfunctionTimer and raises no second finished event this
                        // frame.
                        this.ecs.RemoveComponent<Branelor.Combat.MalfunctionTimer>(weapon);
                        this.ecs.RemoveComponent<Branelor.Combat.RepairTimer>(weapon);
                    }
                }

                if(this.ecs.HasComponent<Branelor.Combat.MalfunctionTimer>(weapon))
                {
                    // Malfunction time keeps advancing while a repair is pending; a finished
                    // repair removes the MalfunctionTimer, and an expiring malfunction removes it
                    // itself.
                    var time = this.ecs.GetComponent<Branelor.Combat.MalfunctionTimer>(weapon);
                    var prevTime = time.current;
                    time.current += dt;
                    this.ecs.SetComponent<Branelor.Combat.MalfunctionTimer>(weapon, time);

                    // Same crossing test as the repair timer; with the float.MaxValue duration
                    // from Malfunction(weapon), dt steps cannot realistically reach it, so that
                    // malfunction lasts until a repair completes.
                    if( (prevTime < time.duration && time.current >= time.duration) || time.duration == 0f)
                    {
                        this.ecs.RemoveComponent<Branelor.Combat.MalfunctionTimer>(weapon);

                        // An expiring malfunction raises ItemRepairFinished, the same event as a
                        // completed repair, so listeners see one event type for both ways a weapon
                        // recovers.
                        this.api.eventSystem.DispatchEvent<Branelor.Events.ItemRepairFinishedEvent>(Branelor.Events.SimulationEventTypes.ItemRepairFinished, new Events.ItemRepairFinishedEvent
                                                                                                                                                    {
                                                                                                                                                        owner   = equipmentSystem.GetOwner(weapon),
                                                                                                                                                        item = weapon
                                                                                                                                                    });
                    }
                }

                if(this.ecs.HasComponent<Branelor.Combat.AttackTimer>(weapon))
                {
                    var attackTimer = this.ecs.GetComponent<Branelor.Combat.AttackTimer>(weapon);
                    // Only a waiting timer advances: with duration 0.5 and dt 0.2, current reaches
                    // 0.6 on the third Update, isWaiting turns false and IsAttackTimerReady
                    // reports true.
                    if(attackTimer.isWaiting)
                    {
                        attackTimer.current += dt;
                        if (attackTimer.current >= attackTimer.duration)
                        {
                            attackTimer.isWaiting = false;
                        }
                    }
                    this.ecs.SetComponent<Branelor.Combat.AttackTimer>(weapon, attackTimer);
                }
            }
        }
        
        public void Fire(Branelor.Entity weapon)
        {
            // The attack timer restarts before the round is taken; Fire itself does not consult
            // CanFire.
            StartWeaponAttackTimer(weapon);

            DischargeLoadedRounds(weapon, 1);
        }

        public void Reload(Branelor.Entity weapon, Branelor.Combat.ReloadSkill skill)
        {
            // A reload already in progress is not restarted and a malfunctioned weapon cannot
            // start one; both cases return silently without an event.
            if(IsReloading(weapon) || IsMalfunctioned(weapon))
                return;

            // SetComponent installs a fresh timer with current left at its default, so the
            // countdown starts from the beginning.
            this.ecs.SetComponent<Branelor.Combat.ReloadTimer>(weapon, new Branelor.Combat.ReloadTimer
                                                                  {
                                                                      duration = skill.duration,
                                                                      isReloading = true
                                                                  });

            this.api.eventSystem.DispatchEvent<Branelor.Events.WeaponReloadStartedEvent>(Branelor.Events.SimulationEventTypes.WeaponReloadStarted, new Branelor.Events.WeaponReloadStartedEvent
                                                                                                                                         {
                                                                                                                                            reloader = this.equipmentSystem.GetOwner(weapon),
                                                                                                                                            weapon   = weapon,
                                                                                                                                            duration = skill.duration
                                                                                                                                         });
        }

        public void Reload(Branelor.Entity weapon, float duration)
        {
            // Wraps the raw duration in a ReloadSkill so both overloads share the same checks and
            // event.
            Reload(weapon, new Branelor.Combat.ReloadSkill
                            {
                                duration = duration,
                            });
        }

        public Branelor.Pair<int, int> DischargeLoadedRounds(Branelor.Entity weapon, int shotsFired)
        {
            // Subtract the shots fired from the number of loaded rounds
            var ammo = this.ecs.GetComponent<Branelor.Combat.AmmoCapacity>(weapon);
            // Taking the Min of loaded rounds and shots fired keeps the count from going negative:
            // with 1 loaded and 3 fired, 1 round is discharged and the pair returned is (0, 1).
            var amnt = Branelor.Math.MathDefines.Min(ammo.currentRounds, shotsFired);
            ammo.currentRounds -= amnt;
            this.ecs.SetComponent<Branelor.Combat.AmmoCapacity>(weapon, ammo);

            // Return the number of loaded rounds after this shot,
            // along with the number of rounds actually discharged
            return new Branelor.Pair<int, int>{ first = ammo.currentRounds, second = amnt };
        }

        public void StartWeaponAttackTimer(Branelor.Entity weapon)
        {
            // Start the delay between the last fired shot and this one
            var attackTimer = this.ecs.GetComponent<Branelor.Combat.AttackTimer>(weapon);
            // AttackTimer is read without a presence check, so the weapon must carry one;
            // resetting current to 0 gives the full delay again.
            attackTimer.isWaiting = true;
            attackTimer.current   = 0f;
            this.ecs.SetComponent<Branelor.Combat.AttackTimer>(weapon, attackTimer);
        }

        public bool CanFire(Branelor.Entity weapon)
        {
            // All five conditions must pass: a weapon with 5 rounds and safety on cannot fire, nor
            // can one with safety off and 0 rounds.
            return !IsReloading(weapon) && !IsMalfunctioned(weapon) && !IsSafetyOn(weapon)
                && IsAttackTimerReady(weapon) && GetNumLoadedRounds(weapon) > 0;
        }

        public bool IsAttackTimerReady(Branelor.Entity weapon)
        {
            // A weapon with no AttackTimer is always ready, so attack delays apply only to weapons
            // given that component.
            return !this.ecs.HasComponent<Branelor.Combat.AttackTimer>(weapon)
                || !this.ecs.GetComponent<Branelor.Combat.AttackTimer>(weapon).isWaiting;
        }

        public bool IsReloading(Branelor.Entity weapon)
        {
            // A ReloadTimer left on the weapon after finishing does not count, because only its
            // isReloading flag matters.
            return this.ecs.HasComponent<Branelor.Combat.ReloadTimer>(weapon)
                && this.ecs.GetComponent<Branelor.Combat.ReloadTimer>(weapon).isReloading;
        }

        public bool IsMalfunctioned(Branelor.Entity weapon)
        {
            // The presence of a MalfunctionTimer alone marks the weapon malfunctioned; its
            // duration is not consulted here.
            return this.ecs.HasComponent<Branelor.Combat.MalfunctionTimer>(weapon);
        }

        public bool IsRepairing(Branelor.Entity weapon)
        {
            return this.ecs.HasComponent<Branelor.Combat.RepairTimer>(weapon);
        }

        public int GetNumLoadedRounds(Branelor.Entity weapon)
        {
            // A missing AmmoCapacity reads as 0 loaded rounds, which makes CanFire false.
            return this.ecs.HasComponent<Branelor.Combat.AmmoCapacity>(weapon) ? this.ecs.GetComponent<Branelor.Combat.AmmoCapacity>(weapon).currentRounds : 0;
        }
        
        public void Malfunction(Branelor.Entity weapon)
        {
            // float.MaxValue as the duration keeps the malfunction in place until a repair removes
            // it.
            Malfunction(weapon, float.MaxValue);
        }

        public void Malfunction(Branelor.Entity weapon, float duration) 
        {
            // Malfunctioning an already broken weapon restarts the countdown with the new duration
            // instead of adding a second component.
            if(!this.ecs.HasComponent<Branelor.Combat.MalfunctionTimer>(weapon))
            {
                this.ecs.AddComponent<Branelor.Combat.MalfunctionTimer>(weapon, new Branelor.Combat.MalfunctionTimer
                                                                                {
                                                                                    duration = duration
                                                                                });
            }
            else
            {
                var t = this.ecs.GetComponent<Branelor.Combat.MalfunctionTimer>(weapon);
                t.duration = duration;
                t.current = 0f;
                this.ecs.SetComponent<Branelor.Combat.MalfunctionTimer>(weapon, t);
            }

            // ItemMalfunctioned is raised in both branches, including when only the duration was
            // replaced.
            this.api.eventSystem.DispatchEvent<Branelor.Events.ItemMalfunctionedEvent>(Branelor.Events.SimulationEventTypes.ItemMalfunctioned, new Branelor.Events.ItemMalfunctionedEvent
                                                                                                                                       {
                                                                                                                                           owner = this.equipmentSystem.GetOwner(weapon),
                                                                                                                                           equipment = weapon,
                                                                                                                                           duration = duration
                                                                                                                                       });
        }

        public void Repair(Branelor.Entity weapon, Branelor.Combat.RepairSkill skill)
        {
            // An ongoing repair blocks a new one; the weapon does not have to be malfunctioned to
            // start a repair.
            if(IsRepairing(weapon))
                return;

            // Installs a RepairTimer whose current is left at its default, so repair time counts
            // from zero.
            this.ecs.SetComponent<Branelor.Combat.RepairTimer>(weapon, new Branelor.Combat.RepairTimer
                                                                  {
                                                                      duration = skill.duration
                                                                  });
            
            this.api.eventSystem.DispatchEvent<Branelor.Events.ItemRepairStartedEvent>(Branelor.Events.SimulationEventTypes.ItemRepairStarted, new Events.ItemRepairStartedEvent
                                                                                                                                      {
                                                                                                                                          owner = this.equipmentSystem.GetOwner(weapon),
                                                                                                                                          item = weapon,
                                                                                                                                          duration = skill.duration
                                                                                                                                      });
        }

        public void Repair(Branelor.Entity weapon, float duration)
        {
            Repair(weapon, new Branelor.Combat.RepairSkill
                           {
                               duration = duration
                           });
        }

        public void ResetAllAmmo()
        {
            // Covers every entity with AmmoCapacity, not only those with a Weapon component, and
            // refills each to maxRounds without touching running reload timers.
            var results = this.ecs.GetEntitiesWith(typeof(Branelor.Combat.AmmoCapacity));
            for(int i = 0; i < results.entities.Length; ++i)
            {
                var weapon = results.entities[i];
                var ammo = this.ecs.GetComponent<Branelor.Combat.AmmoCapacity>(weapon);
                ammo.currentRounds = ammo.maxRounds;
                this.ecs.SetComponent<Branelor.Combat.AmmoCapacity>(weapon, ammo);
            }
        }

        // ------------------------------------------
        // Safety

        public bool IsSafetyOn(Branelor.Entity weapon)
        {
            // An entity without a Weapon component reports safety off.
            return this.ecs.HasComponent<Weapon>(weapon) && this.ecs.GetComponent<Weapon>(weapon).isSafetyOn;
        }

        public void SetSafetyOn(Branelor.Entity weapon, bool on)
        {
            // The Weapon component is read without a presence check, so the entity must be a
            // weapon.
            var component = this.ecs.GetComponent<Weapon>(weapon);
            component.isSafetyOn = on;
            this.ecs.SetComponent<Weapon>(weapon, component);

            // The toggled event is raised even when the flag already had the requested value.
            this.api.eventSystem.DispatchEvent<Branelor.Events.WeaponSafetyToggledEvent>(Branelor.Events.SimulationEventTypes.WeaponSafetyToggled, new Branelor.Events.WeaponSafetyToggledEvent
                                                                                  {
                                                                                      owner = this.equipmentSystem.GetOwner(weapon),
                                                                                      weapon = weapon,
                                                                                      isOn = on
                                                                                  });
        }

        public bool ToggleSafety(Branelor.Entity weapon)
        {
            // Derived from IsSafetyOn, so a non-weapon reads as off and the toggle requests on.
            bool on = !IsSafetyOn(weapon);
            SetSafetyOn(weapon, on);
            return on;
        }

        // ------------------------------------------
        // Up

        public bool IsUp(Branelor.Entity weapon)
        {
            // Same pattern as safety: a missing Weapon component reads as not up.
            return this.ecs.HasComponent<Weapon>(weapon) && this.ecs.GetComponent<Weapon>(weapon).isUp;
        }

        public void SetUp(Branelor.Entity weapon, bool up)
        {
            var component = this.ecs.GetComponent<Weapon>(weapon);
            component.isUp = up;
            this.ecs.SetComponent<Weapon>(weapon, component);

            // Raised on every call, whether or not isUp actually changed.
            this.api.eventSystem.DispatchEvent<Branelor.Events.WeaponUpToggledEvent>(Branelor.Events.SimulationEventTypes.WeaponUpToggled, new Branelor.Events.WeaponUpToggledEvent
                                                                                {
                                                                                    owner = this.equipmentSystem.GetOwner(weapon),
                                                                                    weapon = weapon,
                                                                                    isUp = up
                                                                                });
        }

        public bool ToggleUp(Branelor.Entity weapon)
        {
            // Returns the new state, for example false after toggling a weapon that was up.
            bool up = !IsUp(weapon);
            SetUp(weapon, up);
            return up;
        }
    } // class WeaponActionSystem
} // namespace Branelor.Combat
