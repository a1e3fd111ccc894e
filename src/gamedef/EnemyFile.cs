/*
 * Wraps a list of EnemyDefine records in a protobuf-net message as repeated field 1, each one
 * nested as a length-delimited message. Reading appends to the read-only list, and fields with
 * unknown tags go to the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EnemyFile")]
    public class EnemyFile : IExtensible
    {
        private readonly List<gamedef.EnemyDefine> _Property = new List<gamedef.EnemyDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.EnemyDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
