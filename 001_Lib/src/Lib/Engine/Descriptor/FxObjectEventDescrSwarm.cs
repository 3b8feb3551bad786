using Lib.Core.Data;

namespace Lib.Engine.Descriptor
{
    /// <summary>
    /// Swarm event: Count particles chase the target, and FxProjectileName names the effect they
    /// fire at the set frequency and speed.
    /// </summary>
    public class FxObjectEventDescrSwarm : FxObjectEventDescr
    {
        public string FxObjectName;
        public string FxProjectileName;

        public int Count = 1;

        //simulation
        public float SimulationSpeed = 100.0f; //determines overall speed of the simulation (particles catching up to the target)
        public float SimulationReactionSpeed = 10.0f; //determines overall speed of the simulation (particles catching up to the target)
        public float FollowRotationSpeed = 1.0f; //how fast particles rotate
        public float ParentOffsetRadius = 1.0f; //min distance from center of the target/parent

        //fx projectiles
        public float FxProjectileFrequency = 1.0f;
        public float FxProjectileSpeed = 10.0f; //how fast projectile moves
        public float TargetRadius = 1;

        public string FxObject { get { return FxObjectName; } set { FxObjectName = value; } }

        /// <summary>
        /// The field order here is the binary layout and must match existing data.
        /// </summary>
        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            Count = serializer.SerializeInt(Count);
            FxObjectName = serializer.SerializeString(FxObjectName);
            SimulationSpeed = serializer.SerializeFloat(SimulationSpeed);
            SimulationReactionSpeed = serializer.SerializeFloat(SimulationReactionSpeed);
            FollowRotationSpeed = serializer.SerializeFloat(FollowRotationSpeed);
            ParentOffsetRadius = serializer.SerializeFloat(ParentOffsetRadius);
            FxProjectileName = serializer.SerializeString(FxProjectileName);
            FxProjectileFrequency = serializer.SerializeFloat(FxProjectileFrequency);
            FxProjectileSpeed = serializer.SerializeFloat(FxProjectileSpeed);
            TargetRadius = serializer.SerializeFloat(TargetRadius);
        }
    }
}
