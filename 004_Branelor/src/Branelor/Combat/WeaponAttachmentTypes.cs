/*
 * Bit flags for weapon attachments that can be combined into one value.
 */
using System;

namespace Branelor.Combat
{
    [Flags]
    public enum WeaponAttachmentTypes
    {
        None = 0x00,
        Scope = 1 << 0,
        GrenadeLauncher = 1 << 1,
        Barrel = 1 << 2
    }
}
