/*
 * Visual that attaches effect objects from its descriptor's placements. On each state change it
 * disposes of the current effects and creates the ones whose state is "default" or matches the new
 * label. Render then moves each live effect to the draw position plus its placement offset and
 * applies the placement scale as its intensity. Effects are tracked by their effect manager id and
 * released on Dispose.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Descriptor;
using Lib.Engine.Graphics;
using Lib.Engine.Graphics.Fx;

#endregion // Using directives

namespace Lib.Engine.Entity
{
    public class FxVisual : Visual
    {
        /// <summary>
        /// Holds the ids of effects this visual created; DisposeAllEffects releases each one
        /// through the effect manager and then clears the list.
        /// </summary>
        protected List<FxVisualInstance> mEffects = new List<FxVisualInstance>();

        public FxVisual() { }

        protected override void OnStateChanged(string label)
        {
            // Old effects are removed first, so effects from the previous state never remain, even
            // when the new state has none.
            DisposeAllEffects(mEffects);

            FxVisualDescr fxVisualDesc = mDescr as FxVisualDescr;

            if (fxVisualDesc != null && fxVisualDesc.FxPlacements != null && fxVisualDesc.FxPlacements.Length > 0)
            {
                EffectsCreateForState(label, fxVisualDesc.FxPlacements, mEffects);
            }
            base.OnStateChanged(label);
        }

        public void EffectsCreateForState(String stateName, Game.Descriptor.FxPlacementDescr[] placements, List<FxVisualInstance> collection)
        {
            // When the visual is hidden, nothing is created; called from OnStateChanged, this
            // leaves the visual without effects until the next state change.
            if (IsHidden || placements == null)
            {
                return;
            }
            FxManager fxmanager = Singleton<Gfx>.Inst.FxManager;
            foreach (var effect in placements)
            {
                //onBegin match default or label
                bool bValid = (effect.State == "default");
                if (bValid || effect.State == stateName)
                {
                    uint id = fxmanager.CreateFxObjectInternal(effect.Fx, effect.OffsetX, effect.OffsetY,
                        FxObject.Flag.None);
                    // An id of 0 is skipped, so only nonzero ids are kept for later updates and
                    // disposal.
                    if (id != 0)
                    {
                        collection.Add(new FxVisualInstance(id, effect));
                    }
                }
            }
        }

        protected void DisposeAllEffects(List<FxVisualInstance> collection)
        {
            if (collection.Count == 0)
            {
                return;
            }

            FxManager fxmanager = Singleton<Gfx>.Inst.FxManager;

            foreach (var effect in collection)
            {
                fxmanager.DisposeFxObjectInternalId(effect.Id);
            }
            collection.Clear();
        }

        public override void Dispose()
        {
            DisposeAllEffects(mEffects);
            base.Dispose();
        }

        public override void Render(float posX, float posY)
        {
            base.Render(posX, posY);
            UpdateEffects(posX, posY, mEffects);
        }

        protected virtual void UpdateEffects(float posX, float posY, List<FxVisualInstance> collection)
        {
            // An entry whose lookup returns null is skipped but stays in the list, so its id is
            // still passed to disposal later.
            int count = collection.Count;
            if (collection.Count > 0)
            {
                FxManager fxmanager = Singleton<Gfx>.Inst.FxManager;

                for (int i = 0; i < count; ++i)
                {
                    FxVisualInstance effect = collection[i];
                    Game.Descriptor.FxPlacementDescr fxDesc = effect.FxPlacement;

                    //update visual data
                    FxObject fxobject = fxmanager.GetFxObjectInternalId(effect.Id);
                    if (fxobject != null)
                    {
                        fxobject.InViewFrustum = true; //visuals are assumed to be always visibile
                        if (fxDesc != null)
                        {
                            // Position is the render position plus the placement offset, e.g.
                            // rendering at (100, 40) with offset (5, -10) puts the effect at (105,
                            // 30).
                            fxobject.PosX = posX + fxDesc.OffsetX;
                            fxobject.PosY = posY + fxDesc.OffsetY;
                            fxobject.Intensity = fxDesc.Scale;
                        }
                    }
                }
            }
        }
    }
}
