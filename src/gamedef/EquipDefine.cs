/*
 * Describes one equipment entry as a protobuf-net message with five optional fields. The integers
 * are varint encoded and the two strings are length-delimited. EquipFile collects these records as
 * its repeated field 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipDefine")]
    public class EquipDefine : IExtensible
    {
        private uint _ID;
        private int _roleID;
        private string _Name = string.Empty;
        private int _MaxLvl;
        private string _Des = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// A member whose value equals its DefaultValue is left out when written. The field
        /// initializers match those defaults, so an omitted field reads back unchanged; keep the
        /// two in step if either is edited.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"MaxLvl", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxLvl
        {
            get { return _MaxLvl; }
            set { _MaxLvl = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"Des", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Creates storage for fields with undeclared tags only when createIfMissing is true.
        /// protobuf-net uses this storage to carry those fields through a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
