/*
 * Holds a UV scale, a UV offset and a scroll speed for a mesh, serialized after the base fields in
 * that order.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core.Data;

    public class DynamicMeshDescr : Descr
    {
        public Lib.Core.Data.Vector2 UVScale;
        public Lib.Core.Data.Vector2 UVOffset;
        private float ScrollSpeed;

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.UVScale.Val = serializer.SerializeVec2(this.UVScale.Val);
            this.UVOffset.Val = serializer.SerializeVec2(this.UVOffset.Val);
            this.ScrollSpeed = serializer.SerializeFloat(this.ScrollSpeed);
        }
    }
}
