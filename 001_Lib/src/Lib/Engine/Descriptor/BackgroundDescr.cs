/*
 * Interface descriptor extended with a background image URL and a padding rectangle, serialized
 * after the base fields in that order.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core.Data;

    public class BackgroundDescr : InterfaceDescr
    {
        public string BackgroundUrl;
        public Lib.Core.Data.Rect BackgroundPadding;

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.BackgroundUrl = serializer.SerializeString(this.BackgroundUrl);
            this.BackgroundPadding.Val = serializer.SerializeRect(this.BackgroundPadding.Val);
        }
    }
}
