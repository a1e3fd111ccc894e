/*
 * Serializes one weapon record to and from byte buffers through the TDR runtime, and renders it as
 * text. pack and unpack share a layout in which each string carries a 4-byte length prefix and the
 * skill array holds only dwSkillNum entries. load reads a different, fixed-width layout in native
 * byte order, with full-size string blocks and all five skill slots. Each byte[] overload checks
 * the caller's buffer, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the buffer
 * overload. That overload writes or reads the public fields in one fixed order that every method
 * must keep in step, stopping at the first failed step.
 */
using System;
using tsf4g_tdr_csharp;
using UnityEngine;

namespace AldeVex
{
    /// <summary>
    /// Holds one weapon record as public fields and implements the TDR interface. Field order is
    /// the same in pack, unpack, load and visualize, so adding or moving a field means changing all
    /// four together.
    /// </summary>
    public class Weapon : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a 4-byte signed integer, first in every layout.
        /// </summary>
        public int iID;
        /// <summary>
        /// Zero-terminated byte string in a 32-byte array. pack accepts at most 31 content bytes so
        /// the terminator still fits, and unpack rejects a length prefix larger than the array.
        /// </summary>
        public byte[] szWeaponName;
        /// <summary>
        /// Same scheme as szWeaponName with a 128-byte array, so up to 127 content bytes.
        /// </summary>
        public byte[] szWeaponDesc;
        /// <summary>
        /// 32-byte zero-terminated string, packed and unpacked exactly like szWeaponName.
        /// </summary>
        public byte[] szWeaponIcon;
        /// <summary>
        /// 32-byte zero-terminated string, packed and unpacked exactly like szWeaponName.
        /// </summary>
        public byte[] szWeaponModel;
        /// <summary>
        /// This and the next six integers travel as consecutive 4-byte signed values between the
        /// model string and dwSkillNum, in declaration order.
        /// </summary>
        public int iWeaponType;
        public int iWeaponColor;
        public int iStartID;
        public int iMaxLevel;
        public int iCompositeFraNum;
        public int iCompositeFraId;
        public int iTaskApartRandomId;
        public uint dwSkillNum;    /* 实际填充的数量，字段SkillGroup 按照 [0,5] 范围取值 */
        /// <summary>
        /// Fixed five-slot array. pack, unpack and visualize touch only indices below dwSkillNum,
        /// while load fills all five slots.
        /// </summary>
        public uint[] SkillGroup;
        /// <summary>
        /// 128-byte zero-terminated string, the last field in every layout.
        /// </summary>
        public byte[] szJump;

        /// <summary>
        /// Allocates every array at its wire capacity. unpack and load read into these arrays in
        /// place, and unpack bounds each string's length prefix by the array's current length, so a
        /// shorter array lowers the accepted string size.
        /// </summary>
        public Weapon()
        {
            szWeaponName = new byte[32];
            szWeaponDesc = new byte[128];
            szWeaponIcon = new byte[32];
            szWeaponModel = new byte[32];
            SkillGroup = new uint[5];
            szJump = new byte[128];
        }

        /// <summary>
        /// Both versions are 1, so normalizing cutVer in pack, unpack and load always yields 1, and
        /// the too-small check cannot fire unless these values change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns no error and changes no field, leaving the values set by the constructor or by a
        /// previous read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Checks the caller's buffer, then packs into its first size bytes. A null or empty array,
        /// or a size above the array length, is rejected, while size 0 with a non-empty array
        /// passes this check. On success buffer becomes the write buffer's start array and usedSize
        /// the bytes written. On error both are left untouched, though the array may already hold a
        /// partial record.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in declaration order. Each string goes out as a 4-byte length slot,
        /// then its content and one zero byte, and the slot is filled in afterwards with the count
        /// actually written. Any failed write returns at once, leaving the bytes already written in
        /// destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is treated as the current version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //==== iID
            iRet = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Records the offset of the length slot before reserving it, so the real size can be
            // written back there once the string is done.
            int stSizeInfo_szWeaponName = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Offset just past the length slot. The size is measured from here, so it counts
            // content plus terminator but not the slot itself.
            int iBegin_szWeaponName = destBuf.getUsedSize();
            int len_szWeaponName = TdrTypeUtil.cstrlen(szWeaponName);
            // The array is 32 bytes and one byte is needed for the terminator, so at most 31
            // content bytes are allowed. This matches unpack's upper limit of 32 on the length
            // prefix.
            if (len_szWeaponName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szWeaponName, len_szWeaponName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written separately because cstrlen does not count it, and unpack
            // requires the last counted byte to be zero.
            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Example: "Axe" gives len 3, three content bytes plus the zero, so 4 is stored in the
            // slot and the field takes 8 bytes in all.
            int iCuttedSize_szWeaponName = destBuf.getUsedSize() - iBegin_szWeaponName;
            iRet = destBuf.writeUInt32((uint)iCuttedSize_szWeaponName, stSizeInfo_szWeaponName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The description uses the same length-slot scheme as the name.
            int stSizeInfo_szWeaponDesc = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBegin_szWeaponDesc = destBuf.getUsedSize();
            int len_szWeaponDesc = TdrTypeUtil.cstrlen(szWeaponDesc);
            // The array is 128 bytes, so at most 127 content bytes fit alongside the terminator.
            if (len_szWeaponDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szWeaponDesc, len_szWeaponDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCuttedSize_szWeaponDesc = destBuf.getUsedSize() - iBegin_szWeaponDesc;
            iRet = destBuf.writeUInt32((uint)iCuttedSize_szWeaponDesc, stSizeInfo_szWeaponDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The icon string uses the same length-slot scheme and 31-byte content limit as the
            // name.
            int stSizeInfo_szWeaponIcon = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBegin_szWeaponIcon = destBuf.getUsedSize();
            int len_szWeaponIcon = TdrTypeUtil.cstrlen(szWeaponIcon);
            if (len_szWeaponIcon >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szWeaponIcon, len_szWeaponIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCuttedSize_szWeaponIcon = destBuf.getUsedSize() - iBegin_szWeaponIcon;
            iRet = destBuf.writeUInt32((uint)iCuttedSize_szWeaponIcon, stSizeInfo_szWeaponIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The model string uses the same length-slot scheme and 31-byte content limit as the
            // name.
            int stSizeInfo_szWeaponModel = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBegin_szWeaponModel = destBuf.getUsedSize();
            int len_szWeaponModel = TdrTypeUtil.cstrlen(szWeaponModel);
            if (len_szWeaponModel >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szWeaponModel, len_szWeaponModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCuttedSize_szWeaponModel = destBuf.getUsedSize() - iBegin_szWeaponModel;
            iRet = destBuf.writeUInt32((uint)iCuttedSize_szWeaponModel, stSizeInfo_szWeaponModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponType
            iRet = destBuf.writeInt32(iWeaponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponColor
            iRet = destBuf.writeInt32(iWeaponColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iStartID
            iRet = destBuf.writeInt32(iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iMaxLevel
            iRet = destBuf.writeInt32(iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraNum
            iRet = destBuf.writeInt32(iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraId
            iRet = destBuf.writeInt32(iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iTaskApartRandomId
            iRet = destBuf.writeInt32(iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== dwSkillNum
            iRet = destBuf.writeUInt32(dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is written before it is checked. A count above 5 therefore returns
            // TDR_ERR_REFER_SURPASS_COUNT with the count already in destBuf. The check keeps
            // SkillGroup[i] within its five slots.
            if ((uint)5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Writes only the first dwSkillNum entries, 4 bytes each. With dwSkillNum 2 this
            // section is 8 bytes, and slots 2 to 4 are not sent.
            for (int i = 0; i < dwSkillNum; ++i)
            {
                iRet = destBuf.writeUInt32(SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // szJump uses the same length-slot scheme with a 127-byte content limit.
            int stSizeInfo_szJump = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBegin_szJump = destBuf.getUsedSize();
            int len_szJump = TdrTypeUtil.cstrlen(szJump);
            if (len_szJump >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szJump, len_szJump);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCuttedSize_szJump = destBuf.getUsedSize() - iBegin_szJump;
            iRet = destBuf.writeUInt32((uint)iCuttedSize_szJump, stSizeInfo_szJump);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reaching this line means every write succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Validates the buffer like the pack overload, then reads from its first size bytes.
        /// usedSize is assigned from the read buffer whether or not the read succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields in the order pack writes them, overwriting this object's fields in
        /// place. A failure returns at once, leaving earlier fields already replaced and later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //==== iID
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Each string starts with the 4-byte size that pack stored: content bytes plus
            // terminator.
            UInt32 stSizeInfo_szWeaponName = (UInt32)(0);
            iRet = srcBuf.readUInt32(ref stSizeInfo_szWeaponName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The declared size must fit in the unread part of the buffer, fit the 32-byte array,
            // and be at least 1 for the terminator. All three checks run before any string bytes
            // are read.
            if (stSizeInfo_szWeaponName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)stSizeInfo_szWeaponName > szWeaponName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)(1) > stSizeInfo_szWeaponName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szWeaponName, (int)stSizeInfo_szWeaponName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the terminator that pack wrote.
            if (szWeaponName[(int)stSizeInfo_szWeaponName - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects embedded zeros. A size of 4 with bytes 'A', 0, 'B', 0 passes the terminator
            // check, but cstrlen gives 1 and 4 is not 1 + 1, so TDR_ERR_STR_LEN_CONFLICT is
            // returned. For "Axe" with size 4, cstrlen is 3 and the check passes.
            int strlen_szWeaponName = TdrTypeUtil.cstrlen(szWeaponName);
            if ((int)stSizeInfo_szWeaponName != strlen_szWeaponName + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The description is read with the same checks, with its 128-byte array as the upper
            // bound.
            UInt32 stSizeInfo_szWeaponDesc = (UInt32)(0);
            iRet = srcBuf.readUInt32(ref stSizeInfo_szWeaponDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (stSizeInfo_szWeaponDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)stSizeInfo_szWeaponDesc > szWeaponDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)(1) > stSizeInfo_szWeaponDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szWeaponDesc, (int)stSizeInfo_szWeaponDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szWeaponDesc[(int)stSizeInfo_szWeaponDesc - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlen_szWeaponDesc = TdrTypeUtil.cstrlen(szWeaponDesc);
            if ((int)stSizeInfo_szWeaponDesc != strlen_szWeaponDesc + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The icon is read with the same checks, bounded by its 32-byte array.
            UInt32 stSizeInfo_szWeaponIcon = (UInt32)(0);
            iRet = srcBuf.readUInt32(ref stSizeInfo_szWeaponIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (stSizeInfo_szWeaponIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)stSizeInfo_szWeaponIcon > szWeaponIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)(1) > stSizeInfo_szWeaponIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szWeaponIcon, (int)stSizeInfo_szWeaponIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szWeaponIcon[(int)stSizeInfo_szWeaponIcon - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlen_szWeaponIcon = TdrTypeUtil.cstrlen(szWeaponIcon);
            if ((int)stSizeInfo_szWeaponIcon != strlen_szWeaponIcon + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The model is read with the same checks, bounded by its 32-byte array.
            UInt32 stSizeInfo_szWeaponModel = (UInt32)(0);
            iRet = srcBuf.readUInt32(ref stSizeInfo_szWeaponModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (stSizeInfo_szWeaponModel > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)stSizeInfo_szWeaponModel > szWeaponModel.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)(1) > stSizeInfo_szWeaponModel)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szWeaponModel, (int)stSizeInfo_szWeaponModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szWeaponModel[(int)stSizeInfo_szWeaponModel - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlen_szWeaponModel = TdrTypeUtil.cstrlen(szWeaponModel);
            if ((int)stSizeInfo_szWeaponModel != strlen_szWeaponModel + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            //==== iWeaponType
            iRet = srcBuf.readInt32(ref iWeaponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponColor
            iRet = srcBuf.readInt32(ref iWeaponColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iStartID
            iRet = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iMaxLevel
            iRet = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraNum
            iRet = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraId
            iRet = srcBuf.readInt32(ref iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iTaskApartRandomId
            iRet = srcBuf.readInt32(ref iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== dwSkillNum
            iRet = srcBuf.readUInt32(ref dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 5 is rejected before the loop, so indexing stays within SkillGroup's
            // five slots. dwSkillNum already holds the out-of-range value when this returns.
            if ((uint)5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reads exactly dwSkillNum entries. Slots at or beyond that index keep whatever values
            // they held before.
            for (int i = 0; i < dwSkillNum; ++i)
            {
                iRet = srcBuf.readUInt32(ref SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // szJump is read last with the same string checks, bounded by its 128-byte array.
            UInt32 stSizeInfo_szJump = (UInt32)(0);
            iRet = srcBuf.readUInt32(ref stSizeInfo_szJump);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (stSizeInfo_szJump > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)stSizeInfo_szJump > szJump.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)(1) > stSizeInfo_szJump)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szJump, (int)stSizeInfo_szJump);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szJump[(int)stSizeInfo_szJump - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlen_szJump = TdrTypeUtil.cstrlen(szJump);
            if ((int)stSizeInfo_szJump != strlen_szJump + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Any bytes after szJump in the buffer are not examined; the byte[] overload reports
            // how far reading got through usedSize.
            return iRet;
        }

        // 不做字符串长度检查.
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same buffer validation and delegation as unpack, but into the fixed-width layout
            // that load reads.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        // 不做字符串长度检查.
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // 按本机字序读数
            srcBuf.disableEndian();
            // Reads the fixed-width layout with no length prefixes: integers as 4 bytes, each
            // string as a block of its full array capacity, and all five skill slots. Field order
            // matches pack.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //==== iID
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name is read as a fixed 32-byte block whatever its content, with no length
            // prefix, terminator check or cstrlen comparison.
            int szWeaponNameMaxLen = (int)(32);
            iRet = srcBuf.readCString(ref szWeaponName, szWeaponNameMaxLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The description occupies a fixed 128-byte block.
            int szWeaponDescMaxLen = (int)(128);
            iRet = srcBuf.readCString(ref szWeaponDesc, szWeaponDescMaxLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The icon occupies a fixed 32-byte block.
            int szWeaponIconMaxLen = (int)(32);
            iRet = srcBuf.readCString(ref szWeaponIcon, szWeaponIconMaxLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The model occupies a fixed 32-byte block.
            int szWeaponModelMaxLen = (int)(32);
            iRet = srcBuf.readCString(ref szWeaponModel, szWeaponModelMaxLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponType
            iRet = srcBuf.readInt32(ref iWeaponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponColor
            iRet = srcBuf.readInt32(ref iWeaponColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iStartID
            iRet = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iMaxLevel
            iRet = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraNum
            iRet = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraId
            iRet = srcBuf.readInt32(ref iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iTaskApartRandomId
            iRet = srcBuf.readInt32(ref iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== dwSkillNum
            iRet = srcBuf.readUInt32(ref dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All five slots are read regardless of dwSkillNum, because this layout stores the
            // array at full size. dwSkillNum is read here but not compared with 5.
            for (int i = 0; i < (int)(5); ++i)
            {
                iRet = srcBuf.readUInt32(ref SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // szJump occupies a fixed 128-byte block, the last field of this layout.
            int szJumpMaxLen = (int)(128);
            iRet = srcBuf.readCString(ref szJump, szJumpMaxLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Renders the record into a new TdrVisualBuf and returns its text. buffer is assigned even
        /// when an error stops rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Writes one entry per field in pack order. Each entry is labelled with its bracketed
        /// name, uses the given indent and separator, and rendering stops at the first failed
        /// print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //==== iID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== szWeaponName
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWeaponName]", szWeaponName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== szWeaponDesc
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWeaponDesc]", szWeaponDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== szWeaponIcon
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWeaponIcon]", szWeaponIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== szWeaponModel
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWeaponModel]", szWeaponModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponType
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponType]", "{0:d}", iWeaponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iWeaponColor
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponColor]", "{0:d}", iWeaponColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iStartID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartID]", "{0:d}", iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iMaxLevel
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxLevel]", "{0:d}", iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraNum
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraNum]", "{0:d}", iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iCompositeFraId
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraId]", "{0:d}", iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== iTaskApartRandomId
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskApartRandomId]", "{0:d}", iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== dwSkillNum
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNum]", "{0:d}", dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Guards SkillGroup indexing as pack does; by the time this fails, the dwSkillNum
            // entry has already been printed.
            if ((uint)5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Prints the label and count for the array, and the loop below appends the elements to
            // the same entry.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillGroup]", dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Array elements are printed each after a space. Only one separator follows the whole
            // array.
            for (int i = 0; i < dwSkillNum; ++i)
            {
                // Example: dwSkillNum 2 with slots holding 7 and 9 appends " 7 9" after the label
                // and count, followed by one separator.
                iRet = destBuf.sprintf(" {0:d}", SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //==== szJump
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJump]", szJump);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates and wraps the buffer, then defers to the TdrReadBuf overload. The result is
        /// therefore either TDR_ERR_INVALID_BUFFER_PARAMETER or that overload's fixed error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
