namespace Lib.Engine.Descriptor
{
    /// <summary>
    /// Matches instance id in FxManager with its tag for Visual-based FX
    /// </summary>
    public struct FxVisualInstance
    {
        /// <summary>
        /// The id issued by FxManager. Zero means creation failed, and such instances are never
        /// stored.
        /// </summary>
        public uint                 Id;
        public Game.Descriptor.FxPlacementDescr      FxPlacement;

        public FxVisualInstance(uint id, Game.Descriptor.FxPlacementDescr fxDesc)
        {
            Id = id;
            FxPlacement = fxDesc;
        }
    }

    /// <summary>
    /// A visual whose FxPlacements are created and removed per state by FxVisual.
    /// </summary>
    public class FxVisualDescr : VisualDescr
    {
        public Game.Descriptor.FxPlacementDescr[]   FxPlacements;
    }
}
