/*
 * Carries the EquipmentDefine records as repeated field 1 of a protobuf-net message, one nested
 * message per item. Reading appends to the read-only list, and unrecognised tags are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipmentFile")]
    public class EquipmentFile : IExtensible
    {
        private readonly List<gamedef.EquipmentDefine> _Property = new List<gamedef.EquipmentDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.EquipmentDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
