/*
 * A protobuf-net container whose repeated tag 1 holds every actor row as a nested message. The
 * list is created once and exposed through a getter only. When deserializing, protobuf-net adds
 * the rows to this existing list rather than replacing it.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace gamedef
{
    /// <summary>
    /// 角色表：所有行放在一个 repeated tag 1 里。
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActorFile")]
    public class ActorFile : IExtensible
    {
        private readonly List<gamedef.ActorDefine> _Property = new List<gamedef.ActorDefine>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.ActorDefine> Property
        {
            get { return _Property; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
