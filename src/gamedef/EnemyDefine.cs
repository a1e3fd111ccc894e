/*
 * Holds one enemy record as a protobuf-net message, with each property mapped to a numbered field.
 * Integers are sent as varints and floats as fixed four-byte values. EnemyFile carries a list of
 * these records as its repeated field 1. A field whose tag no property declares is kept in the
 * extension object, so it survives being read and written back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EnemyDefine")]
    public class EnemyDefine : IExtensible
    {
        private uint _ID;
        private int _Level;
        private string _Name = string.Empty;
        private float _Hp;
        /// <summary>
        /// Atk has no setter: on read, protobuf-net adds each incoming float to this list. The list
        /// is created with the object and never replaced, so it is never null.
        /// </summary>
        private readonly List<float> _Atk = new List<float>();
        private float _SkillAtk;
        private float _Def;
        private int _Score;
        private IExtension extensionObject;

        /// <summary>
        /// Fields are matched by tag number, not by declaration order. For example, Level is
        /// declared second but uses tag 7. Changing a tag sends data written under the old number
        /// to the extension object instead of this member.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// The empty string matches both the initializer and the DefaultValue. An empty name is
        /// therefore left off the wire and still reads back as empty.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"Hp", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }

        [ProtoMember(4, Name = @"Atk", DataFormat = DataFormat.FixedSize)]
        public List<float> Atk
        {
            get { return _Atk; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"SkillAtk", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float SkillAtk
        {
            get { return _SkillAtk; }
            set { _SkillAtk = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"Def", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Def
        {
            get { return _Def; }
            set { _Def = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"Score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
