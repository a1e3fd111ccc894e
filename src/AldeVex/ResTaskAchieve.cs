/*
 * Holds one record as flat public fields and converts it to and from two byte layouts and a text
 * dump. The pack and unpack methods share a length-prefixed layout: each string carries a 4-byte
 * byte count, and each list sends only as many entries as its count field says. The load methods
 * read a fixed-width layout with whole string arrays and every list slot, so bytes written by pack
 * cannot be read back by load. Each byte[] overload wraps the caller's array in a TDR reader or
 * writer and hands off to the buffer overload. That overload walks the fields in one fixed order
 * and stops at the first code other than TDR_NO_ERROR.
 */
using System;

namespace AldeVex
{
    /// <summary>
    /// Every pack, unpack, load and visualize method walks the fields in the order declared here,
    /// so moving a step in any one of them changes its byte layout or text order but not the
    /// others'.
    /// </summary>
    public class ResTaskAchieve : tsf4g_csharp_interface
    {
        /// <summary>
        /// Every method clamps cutVer to CURRVERSION when it is 0 or above CURRVERSION, then
        /// rejects it if it is below BASEVERSION. With both at 1, inputs 0, 1 and 7 all end as 1
        /// and pass.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public uint dwID;
        public uint dwTaskType;
        /// <summary>
        /// Fixed 32-byte buffer for zero-terminated text. pack accepts at most 31 bytes before the
        /// terminator, and unpack accepts a prefix of at most 32.
        /// </summary>
        public byte[] szName;
        /// <summary>
        /// Fixed 128-byte zero-terminated text; the 127-byte limit in pack and the 128-byte prefix
        /// limit in unpack follow from this capacity.
        /// </summary>
        public byte[] szIcon;
        public byte[] szDesc;
        /// <summary>
        /// A single byte, packed with writeUInt8 and shown by visualize as two hex digits, so 10
        /// prints as 0x0a.
        /// </summary>
        public byte bSwitch;
        public uint dwInGame;
        public uint dwFinishType;
        /// <summary>
        /// Number of meaningful ParamList entries. pack, unpack and visualize reject any value
        /// above 2, and only entries 0 to dwParamNum-1 are sent or shown.
        /// </summary>
        public uint dwParamNum;
        /// <summary>
        /// Two slots, a capacity that the checks against 2 in pack, unpack and visualize and the
        /// fixed two-slot read in load all rely on.
        /// </summary>
        public uint[] ParamList;
        public byte[] szRewardDesc;
        /// <summary>
        /// Number of meaningful ChestIdList entries. pack, unpack and visualize reject any value
        /// above 5.
        /// </summary>
        public uint dwChestNum;
        /// <summary>
        /// Five slots. load always reads all five, whatever dwChestNum holds.
        /// </summary>
        public uint[] ChestIdList;

        /// <summary>
        /// The array capacities set here (32, 128, 128, 2, 128, 5) are the same numbers hard-coded
        /// in pack's length limits, the count checks, and load's fixed read widths. Changing one
        /// capacity without the matching constants breaks those checks or the fixed layout.
        /// </summary>
        public ResTaskAchieve()
        {
            szName = new byte[32];
            szIcon = new byte[128];
            szDesc = new byte[128];
            ParamList = new uint[2];
            szRewardDesc = new byte[128];
            ChestIdList = new uint[5];
        }

        /// <summary>
        /// Leaves every field as it is and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        /** Pack to net buffer
        *  buffer[out]      - net buffer
        *  size[in]         - size of net buffer
        *  usedSize[out]    - the length is used
        *  cutVer[in]       - cut version
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any writer is
            // created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
            // The caller's buffer and usedSize change only on success. After a failure usedSize
            // keeps whatever the caller passed in.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Takes the array back from the writer, so the caller ends up holding the array
                // the writer filled.
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }

            return iRet;
        }

        /** Pack to net buffer
        *  destBuf[in,out]  - destination cache
        *  cutVer[in]       - cut version
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer the same way as every other method; see BASEVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Pack dwID
            iRet = destBuf.writeUInt32(this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack dwTaskType
            iRet = destBuf.writeUInt32(this.dwTaskType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack szName
            {
                // Each string is written as a 4-byte length, then the text bytes, then a zero
                // byte. Four bytes are reserved first because the length is only known after
                // writing. It is then written back at iStart0. For "abc" the output is the prefix
                // 4, then a, b, c and 0, which is 8 bytes in total.
                int iStart0 = 0, iEnd0 = 0, iCount0 = 0;
                iStart0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iEnd0 = destBuf.getUsedSize();

                iCount0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
                // A length of 32 or more is rejected because the text plus its terminator must fit
                // the 32-byte capacity. A 31-byte name packs with a prefix of 32.
                if (iCount0 >= ((int)(32L)))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                // Only iCount0 bytes are written here, without the terminator; the zero byte is
                // written separately on the next step.
                iRet = destBuf.writeCString(this.szName, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeUInt8((byte)(0));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // Counts the bytes written after the reserved slot, so the prefix covers the text
                // and the terminator but not the 4 prefix bytes themselves.
                iCount0 = destBuf.getUsedSize() - iEnd0;

                // Overwrites the 4 reserved bytes at iStart0 with the length. Writing fields after
                // this point continues from the current end, not from iStart0.
                iRet = destBuf.writeUInt32((uint)iCount0, iStart0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Pack szIcon
            {
                // Same reserve, write and backfill steps as szName, with a 128-byte capacity: up
                // to 127 text bytes and a prefix of at most 128.
                int iStart0 = 0, iEnd0 = 0, iCount0 = 0;
                iStart0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iEnd0 = destBuf.getUsedSize();

                iCount0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon);
                if (iCount0 >= ((int)(128L)))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(this.szIcon, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeUInt8((byte)(0));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iCount0 = destBuf.getUsedSize() - iEnd0;

                iRet = destBuf.writeUInt32((uint)iCount0, iStart0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Pack szDesc
            {
                // Same length-prefixed scheme with the 128-byte limit. An empty string packs as
                // prefix 1 followed by a single zero byte.
                int iStart0 = 0, iEnd0 = 0, iCount0 = 0;
                iStart0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iEnd0 = destBuf.getUsedSize();

                iCount0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
                if (iCount0 >= ((int)(128L)))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(this.szDesc, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeUInt8((byte)(0));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iCount0 = destBuf.getUsedSize() - iEnd0;

                iRet = destBuf.writeUInt32((uint)iCount0, iStart0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Pack bSwitch
            iRet = destBuf.writeUInt8(this.bSwitch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack dwInGame
            iRet = destBuf.writeUInt32(this.dwInGame);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack dwFinishType
            iRet = destBuf.writeUInt32(this.dwFinishType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack dwParamNum
            iRet = destBuf.writeUInt32(this.dwParamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack ParamList
            if (2 < dwParamNum)
            {
                // dwParamNum has already been written at this point, so a rejected count leaves
                // the bytes written so far in destBuf. With dwParamNum 1, only ParamList[0] is
                // sent.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i1 = 0;
            for (; i1 < this.dwParamNum; i1++)
            {
                iRet = destBuf.writeUInt32(ParamList[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Pack szRewardDesc
            {
                // Same length-prefixed string scheme, 128-byte limit, placed after the parameter
                // list in the layout.
                int iStart0 = 0, iEnd0 = 0, iCount0 = 0;
                iStart0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iEnd0 = destBuf.getUsedSize();

                iCount0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szRewardDesc);
                if (iCount0 >= ((int)(128L)))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(this.szRewardDesc, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeUInt8((byte)(0));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iCount0 = destBuf.getUsedSize() - iEnd0;

                iRet = destBuf.writeUInt32((uint)iCount0, iStart0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Pack dwChestNum
            iRet = destBuf.writeUInt32(this.dwChestNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Pack ChestIdList
            if (5 < dwChestNum)
            {
                // As with the parameters, the count is already in destBuf when it is rejected.
                // With dwChestNum 0, no chest ids follow the count.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i3 = 0;
            for (; i3 < this.dwChestNum; i3++)
            {
                iRet = destBuf.writeUInt32(ChestIdList[i3]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Reaching here means every write succeeded, so this is TDR_NO_ERROR.
            return iRet;
        }
        
        /** Unpack from buffer
        *  buffer[out]      - net buffer
        *  size[in]         - size of net buffer
        *  usedSize[out]    - the length is used
        *  cutVer[in]       - cut version, 0 means maxVer
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as the pack wrapper.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
            // usedSize is set even when unpacking fails, so it then reports how far the reader got
            // before the error.
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        /** Unpack from buffer
        *  srcBuf[in,out]   - source buffer
        *  cutVer[in]       - cut version, 0 means maxVer
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer the same way as pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Unpack dwID
            iRet = srcBuf.readUInt32(ref this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwTaskType
            iRet = srcBuf.readUInt32(ref this.dwTaskType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack szName
            {
                // Reads the 4-byte prefix written by pack, then checks it in order: it fits in
                // what is left of the input, it fits the 32-byte field, and it is at least 1,
                // since even an empty string carries its terminator.
                UInt32 iCount0 = 0;

                iRet = srcBuf.readUInt32(ref iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Guards the read of the text bytes: a prefix of 40 with 10 bytes left fails here
                // before anything is copied.
                if (iCount0 > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iCount0 > this.szName.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > iCount0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                // Copies exactly iCount0 bytes into szName. Fields already read keep their new
                // values if this or any later step fails.
                iRet = srcBuf.readCString(ref this.szName, (int)iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The last byte covered by the prefix must be the terminator.
                if (0 != szName[iCount0 - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    // Also rejects a zero byte inside the text. A prefix of 4 with bytes a, b, c,
                    // 0 passes (3 + 1 = 4). Bytes a, 0, c, 0 give a length of 1, so 1 + 1 = 2 does
                    // not equal 4, and the read fails.
                    int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
                    if (iCount0 != cstrLen)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }
            // Unpack szIcon
            {
                // Same prefix checks and terminator checks as szName, bounded by szIcon's 128-byte
                // capacity.
                UInt32 iCount0 = 0;

                iRet = srcBuf.readUInt32(ref iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (iCount0 > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iCount0 > this.szIcon.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > iCount0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szIcon, (int)iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szIcon[iCount0 - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
                    if (iCount0 != cstrLen)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }
            // Unpack szDesc
            {
                // Same checks again, bounded by szDesc's 128 bytes.
                UInt32 iCount0 = 0;

                iRet = srcBuf.readUInt32(ref iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (iCount0 > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iCount0 > this.szDesc.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > iCount0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szDesc, (int)iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szDesc[iCount0 - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc) + 1;
                    if (iCount0 != cstrLen)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }
            // Unpack bSwitch
            iRet = srcBuf.readUInt8(ref this.bSwitch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwInGame
            iRet = srcBuf.readUInt32(ref this.dwInGame);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwFinishType
            iRet = srcBuf.readUInt32(ref this.dwFinishType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwParamNum
            iRet = srcBuf.readUInt32(ref this.dwParamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack ParamList
            if (2 < dwParamNum)
            {
                // The count was already stored into dwParamNum before this check, so after this
                // error the object holds the out-of-range count.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first dwParamNum slots are overwritten. With a count of 1, ParamList[1]
            // keeps whatever it held before this call.
            int i1 = 0;
            for (; i1 < this.dwParamNum; i1++)
            {
                iRet = srcBuf.readUInt32(ref ParamList[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack szRewardDesc
            {
                // Same prefix checks and terminator checks, bounded by szRewardDesc's 128 bytes.
                UInt32 iCount0 = 0;

                iRet = srcBuf.readUInt32(ref iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (iCount0 > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iCount0 > this.szRewardDesc.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > iCount0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szRewardDesc, (int)iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szRewardDesc[iCount0 - 1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRewardDesc) + 1;
                    if (iCount0 != cstrLen)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }
            // Unpack dwChestNum
            iRet = srcBuf.readUInt32(ref this.dwChestNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack ChestIdList
            if (5 < dwChestNum)
            {
                // As with the parameters, the oversized dwChestNum stays stored in the object when
                // this error is returned.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i2 = 0;
            // Slots at index dwChestNum and above keep their earlier values.
            for (; i2 < this.dwChestNum; i2++)
            {
                iRet = srcBuf.readUInt32(ref ChestIdList[i2]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }        

        /** Load to memory from file,
        *  buffer[out]      - memory buffer
        *  size[in]         - size of buffer
        *  usedSize[out]    - the length is used
        *  cutVer[in]       - cut version, 0 means maxVer
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref readBuf, cutVer);
            // As in the unpack wrapper, usedSize is reported whether or not load succeeds.
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns endian handling off on the reader before any field is read, for the whole
            // load.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Unpack dwID
            iRet = srcBuf.readUInt32(ref this.dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwTaskType
            iRet = srcBuf.readUInt32(ref this.dwTaskType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack szName
            {
                // No length prefix in this layout. The full 32-byte width is read into szName, and
                // no terminator or length checks are done.
                int iCount0 = 32;
                iRet = srcBuf.readCString(ref this.szName, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack szIcon
            {
                // Full 128-byte fixed-width read, again without prefix checks.
                int iCount0 = 128;
                iRet = srcBuf.readCString(ref this.szIcon, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack szDesc
            {
                // Fixed 128-byte read for szDesc.
                int iCount0 = 128;
                iRet = srcBuf.readCString(ref this.szDesc, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack bSwitch
            iRet = srcBuf.readUInt8(ref this.bSwitch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwInGame
            iRet = srcBuf.readUInt32(ref this.dwInGame);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwFinishType
            iRet = srcBuf.readUInt32(ref this.dwFinishType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack dwParamNum
            iRet = srcBuf.readUInt32(ref this.dwParamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack ParamList
            int i1 = 0;
            // Reads both slots every time, whatever dwParamNum says. dwParamNum is not checked
            // against 2 in this path.
            for (; i1 < 2; i1++)
            {
                iRet = srcBuf.readUInt32(ref ParamList[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack szRewardDesc
            {
                // Fixed 128-byte read for szRewardDesc.
                int iCount0 = 128;
                iRet = srcBuf.readCString(ref this.szRewardDesc, iCount0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Unpack dwChestNum
            iRet = srcBuf.readUInt32(ref this.dwChestNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unpack ChestIdList
            int i3 = 0;
            // Reads all five slots every time; dwChestNum is neither used nor checked here.
            for (; i3 < 5; i3++)
            {
                iRet = srcBuf.readUInt32(ref ChestIdList[i3]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The widths requested across this method add up to 469 bytes per record:
            // 4+4+32+128+128+1+4+4+4+8+128+4+20.
            return iRet;
        }

        /** Visualize the memory
        *  buffer[in,out]   - out string
        *  indent[in]       - indent number of display
        *  separator[in]    - separator between variables
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // The text is copied out even when visualize fails, so the caller may get a partial
            // dump.
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /** Visualize the memory
        *  destBuf[in,out]   - out string
        *  indent[in]       - indent number of display
        *  separator[in]    - separator between variables
        */
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed under its bracketed name with the given format. Decimal is
            // used for the counts and ids.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskType]", "{0:d}", dwTaskType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // bSwitch is printed in hex: 255 shows as 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwitch]", "0x{0:x2}", bSwitch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInGame]", "{0:d}", dwInGame);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFinishType]", "{0:d}", dwFinishType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParamNum]", "{0:d}", dwParamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is checked before any list text is produced. A value of 3 stops the dump
            // after the [dwParamNum] line with TDR_ERR_REFER_SURPASS_COUNT.
            if (2 < dwParamNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray receives the count, and the loop then appends each entry after a space.
            // Parameters 7 and 9 give " 7 9" after the header.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", dwParamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int i1 = 0;
            for (; i1 < this.dwParamNum; i1++)
            {
                iRet = destBuf.sprintf(" {0:d}", ParamList[i1]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The list entries are appended without a separator, so one is added here to close the
            // [ParamList] line.
            iRet = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRewardDesc]", szRewardDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", dwChestNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The same early stop applies to dwChestNum above 5.
            if (5 < dwChestNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChestIdList]", dwChestNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int i3 = 0;
            for (; i3 < this.dwChestNum; i3++)
            {
                iRet = destBuf.sprintf(" {0:d}", ChestIdList[i3]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Closes the [ChestIdList] line with the separator, as was done for ParamList.
            iRet = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or an oversized size, then hands a reader over the array to the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo is
            // left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
