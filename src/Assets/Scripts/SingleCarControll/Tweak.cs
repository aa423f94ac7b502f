/*
 * Declares option enums for image-effect settings: color correction mode, depth-of-field quality
 * and resolution, lens flare style, sun shaft resolution and a simple or advanced tweak mode.
 */
using System;
using UnityEngine;
[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced,
}
[Serializable]
public enum DofQualitySetting
{
    Low,
    Medium,
    High,
}
[Serializable]
public enum DofResolutionSetting
{
    Low,
    Normal,
    High,
}
[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined,
}
[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High,
}
[Serializable]
public enum TweakMode
{
    Simple,
    Advanced,
}
