/*
 * Wraps the EventDefine records as repeated field 1 of a protobuf-net message, one nested message
 * per event. Reading appends to the read-only list, and fields with unknown tags go to the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EventFile")]
    public class EventFile : IExtensible
    {
        private readonly List<gamedef.EventDefine> _Property = new List<gamedef.EventDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.EventDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
