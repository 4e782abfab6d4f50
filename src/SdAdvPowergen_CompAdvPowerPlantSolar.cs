/*
 * Solar generator component that scales a fixed full-sun output by the map's current sky glow and
 * by the share of its footprint left unroofed, then draws a bar comparing output to that full-sun
 * figure. DesiredPowerOutput supplies the target to the base power plant, and PostDraw reads back
 * the resulting PowerOutput.
 */
using RimWorld;
using UnityEngine;
using Verse;

namespace sd_adv_powergen
{
    public class sd_adv_powergen_CompAdvPowerPlantSolar : CompPowerPlant
    {
        private const float sd_adv_powergen_FullSunPower = 3400f;

        private static readonly Vector2 sd_adv_powergen_BarSize = new Vector2(2.3f, 0.14f);

        private static readonly Material sd_adv_powergen_PowerPlantSolarBarFilledMat = SolidColorMaterials.SimpleSolidColorMaterial(new Color(0.5f, 0.475f, 0.1f), false);

        private static readonly Material sd_adv_powergen_PowerPlantSolarBarUnfilledMat = SolidColorMaterials.SimpleSolidColorMaterial(new Color(0.15f, 0.15f, 0.15f), false);

        protected override float DesiredPowerOutput
        {
            get
            {
                // Lerp clamps glow to 0..1, so output never exceeds the constant; e.g. glow 0.5
                // with one of four cells roofed gives 1700 × 0.75 = 1275.
                return Mathf.Lerp(0f, sd_adv_powergen_FullSunPower, parent.Map.skyManager.CurSkyGlow) * RoofedPowerOutputFactor;
            }
        }
        
        private float RoofedPowerOutputFactor
        {
            get
            {
                var totalNum = 0;
                var roofedNum = 0;
                foreach (var cell in parent.OccupiedRect())
                {
                    totalNum++;
                    if (parent.Map.roofGrid.Roofed(cell))
                    {
                        roofedNum++;
                    }
                }

                // Casting before dividing keeps the fraction from truncating to 0; a fully roofed
                // footprint yields 0.
                return (float) (totalNum - roofedNum) / totalNum;
            }
        }
        
        public override void PostDraw()
        {
            base.PostDraw();
            var fillableBarRequest = default (GenDraw.FillableBarRequest);
            fillableBarRequest.center = parent.DrawPos + Vector3.up * 0.1f;
            fillableBarRequest.size = sd_adv_powergen_BarSize;
            // The fill reaches 1 only at full glow with no roofed cells.
            fillableBarRequest.fillPercent = PowerOutput / sd_adv_powergen_FullSunPower;
            fillableBarRequest.filledMat = sd_adv_powergen_PowerPlantSolarBarFilledMat;
            fillableBarRequest.unfilledMat = sd_adv_powergen_PowerPlantSolarBarUnfilledMat;
            fillableBarRequest.margin = 0.15f;
            Rot4 rotation = parent.Rotation;
            // The bar is drawn a quarter turn clockwise from the building's own rotation.
            rotation.Rotate(RotationDirection.Clockwise);
            fillableBarRequest.rotation = rotation;
            GenDraw.DrawFillableBar(fillableBarRequest);
        }
    }
}
