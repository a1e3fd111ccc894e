/*
 * Defines a protobuf message that pairs a uint ID with three text fields and a float, plus a
 * container message holding a repeated list of those records. Records are read into the
 * container's list one by one and written back in the same order.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"ItemDefine")]
    public class ItemDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Empty text is never written because it matches DefaultValue(""). After a read, any name
        /// that was empty or absent is string.Empty, not null.
        /// </summary>
        private string _Name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _IconName = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"IconName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }
        private string _Desc = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"Desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private float _CoolingTime;
        /// <summary>
        /// The float is stored in a fixed four bytes. A value of 0 is omitted and comes back as 0
        /// when the tag is absent.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"CoolingTime", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float CoolingTime
        {
            get { return _CoolingTime; }
            set { _CoolingTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the slot for unrecognized tags, creating it only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"ItemFile")]
    public class ItemFile : IExtensible
    {
        /// <summary>
        /// Entries are added to this existing list during deserialization, so loading twice into
        /// one instance appends a second copy of the records.
        /// </summary>
        private readonly List<gamedef.ItemDefine> _Property = new List<gamedef.ItemDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.ItemDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
