/*
 * Holds the EquipLevelDefine records as repeated field 1 of a protobuf-net message, each entry
 * nested and length-delimited. An empty list writes nothing, and fields with unknown tags are kept
 * in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipLevelFile")]
    public class EquipLevelFile : IExtensible
    {
        private readonly List<gamedef.EquipLevelDefine> _Property = new List<gamedef.EquipLevelDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.EquipLevelDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
