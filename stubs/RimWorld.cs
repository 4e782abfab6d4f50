// Stand-in for the parts of RimWorld and Unity that the mod calls: the game is not here.
using System.Collections.Generic;
using UnityEngine;
using Verse;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }
    public record struct Color(float r, float g, float b);
    public record Material(Color color);
    /// <summary>
    /// Unlike Unity, t is not clamped to 0..1.
    /// </summary>
    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * t; }
}

namespace Verse
{
    public record struct IntVec3(int x, int z);
    public enum RotationDirection { Clockwise }
    public record struct Rot4(int AsInt) { public void Rotate(RotationDirection direction) => AsInt = (AsInt + 1) % 4; }
    public class SkyManager { public float CurSkyGlow; }
    public class RoofGrid { public HashSet<IntVec3> roofed = new(); public bool Roofed(IntVec3 cell) => roofed.Contains(cell); }
    public class Map { public SkyManager skyManager = new(); public RoofGrid roofGrid = new(); }
    public class ThingWithComps
    {
        public Map Map;
        public List<IntVec3> cells = new();
        public Vector3 DrawPos;
        public Rot4 Rotation;
        public IEnumerable<IntVec3> OccupiedRect() => cells;
    }
    public static class SolidColorMaterials { public static Material SimpleSolidColorMaterial(Color color, bool srgb) => new(color); }
    public static class GenDraw
    {
        public struct FillableBarRequest { public Vector3 center; public Vector2 size; public float fillPercent, margin; public Material filledMat, unfilledMat; public Rot4 rotation; }
        public static List<FillableBarRequest> drawn = new();
        /// <summary>
        /// Only stores the request in drawn and never clears it, unlike RimWorld, which renders the
        /// bar.
        /// </summary>
        public static void DrawFillableBar(FillableBarRequest request) => drawn.Add(request);
    }
}

namespace RimWorld
{
    public class CompPowerPlant
    {
        public ThingWithComps parent;
        public float PowerOutput;
        protected virtual float DesiredPowerOutput => 0f;
        /// <summary>
        /// Skips RimWorld's breakdown, switch and fuel checks before copying DesiredPowerOutput.
        /// </summary>
        public void CompTick() => PowerOutput = DesiredPowerOutput;
        public virtual void PostDraw() { }
    }
}
