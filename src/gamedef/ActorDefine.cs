/*
 * A protobuf-net contract for one actor row, with five optional fields on tags 1 through 5. The
 * DefaultValue attributes let protobuf-net skip writing values equal to those defaults. The string
 * fields start empty instead of null. IExtensible keeps fields with unknown tags, so a round trip
 * keeps data this class does not declare.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace gamedef
{
    /// <summary>
    /// 角色表的一行（ClientConfig tag 2）：角色ID、名字、头像、介绍和等级上限。
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActorDefine")]
    public class ActorDefine : IExtensible
    {
        private uint _ID;
        private string _Name = string.Empty;
        private string _HeadIcon = string.Empty;
        private string _Comment = string.Empty;
        private int _MaxLevel;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement is plain varint encoding, so the ID takes more bytes as it grows.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"HeadIcon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string HeadIcon
        {
            get { return _HeadIcon; }
            set { _HeadIcon = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"Comment", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// 角色等级上限；角色等级ID减去当前等级再加上它，就是满级那一行的ID。
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"MaxLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
