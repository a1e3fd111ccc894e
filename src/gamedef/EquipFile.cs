/*
 * Carries the EquipDefine records as repeated field 1 of a protobuf-net message, one nested
 * message per entry. The list has no setter, so reading appends to it, and unrecognised tags are
 * held in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipFile")]
    public class EquipFile : IExtensible
    {
        private readonly List<gamedef.EquipDefine> _Property = new List<gamedef.EquipDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.EquipDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
