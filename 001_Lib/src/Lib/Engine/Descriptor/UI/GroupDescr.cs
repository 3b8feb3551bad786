/*
 * Group visual data holding one template item plus layout and selection mode names. Serialize
 * writes the base fields, then the item as a nested class, then both mode strings. The item in
 * turn stores its url, position, padding, indent and area.
 */
namespace Lib.Engine.Descriptor.UI
{
    using System;
    using Lib.Core;
    using Lib.Core.Data;
    using Lib.Core.Process;
    using Lib.Core.Utils;

    public class GroupDescr : VisualDescr
    {
        public Item GroupItem;

        public String LayoutMode;
        public String SelectionMode;

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            GroupItem = (Item)serializer.SerializeClass(GroupItem);
            LayoutMode = serializer.SerializeString(LayoutMode);
            SelectionMode = serializer.SerializeString(SelectionMode);
        }

        public class Item : TaldevexObject, ISerializable
        {
            public string Url;
            public Vector2 Pos;
            public Vector2 Padding;
            public Rect Indent;
            public Rect Area;

            public void Serialize(ISerializer serializer)
            {
                Url = serializer.SerializeString(Url);
                // Pos, Padding, Indent and Area are serialized through their Val members, so only
                // those values are read and written.
                Pos.Val = serializer.SerializeVec2(Pos.Val);
                Padding.Val = serializer.SerializeVec2(Padding.Val);
                Indent.Val = serializer.SerializeRect(Indent.Val);
                Area.Val = serializer.SerializeRect(Area.Val);
            }
        }
    }
}
