/*
 * Serializable option enums for the grass renderer. RTSize and BucketsPerCell store their size as
 * the underlying value, so casting RTSize._512 to int gives 512 and BucketsPerCell._8x8 gives 8.
 */
using System;
using UnityEngine;


namespace AdvancedTerrainGrass
{
    [Serializable]
    public enum RotationMode
    {
        AlignedRandomYAxis,
        AlignedRandomYXAxes,
        NotAlignedRandomYAxis
    }

    [Serializable]
    public enum RTSize
    {
        _256 = 256,
        _512 = 512,
        _1024 = 1024
    }

    [Serializable]
    public enum GrassCameras
    {
        AllCameras,
        MainCameraOnly,
    }

    [Serializable]
    public enum BucketsPerCell
    {
        _4x4 = 4,
        _8x8 = 8,
        _16x16 = 16,
        _32x32 = 32,
        _64x64 = 64
    }
}
