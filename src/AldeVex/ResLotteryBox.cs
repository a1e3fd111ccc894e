/*
 * Serializes a lottery box record: an id, three fixed-capacity byte strings, two prices, a
 * one-byte flag, a group count, up to ten nested LotteryGroupItem entries and a trailing
 * dwEndRange. In pack and unpack, each string is sent as a 32-bit byte count followed by its bytes
 * and a terminating zero, and only dwGroupCount entries are written or read. load reads a fixed
 * layout instead: full 32, 128 and 128-byte strings and all ten entries. Nested entries are
 * handled by their own methods, using the same buffer and cutVer.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
    public class ResLotteryBox : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every array at its fixed capacity and fills all ten group slots. This lets
        /// pack, unpack and load call into any slot, and gives the string readers room for 32, 128
        /// and 128 bytes.
        /// </summary>
        public ResLotteryBox()
        {
            szName = new byte[32];
            szDesc = new byte[128];
            szIcon = new byte[128];
            astGroupList = new LotteryGroupItem [10];
            for (int i = 0; i < 10; i++)
            {
                astGroupList[i] = new LotteryGroupItem();
            }
        }

        		/// <summary>
        		/// szName, szDesc and szIcon hold zero-terminated bytes inside arrays of 32, 128
        		/// and 128 bytes. dwGroupCount is the number of leading astGroupList entries in
        		/// use, and pack, unpack and visualize reject values above 10.
        		/// </summary>
        		public uint dwId;
		public byte[] szName;
		public byte[] szDesc;
		public byte[] szIcon;
		public uint dwPriceG;
		public uint dwPriceD;
		public byte bIsPetType;
		public uint dwGroupCount;
		public LotteryGroupItem [] astGroupList;
		public uint dwEndRange;

        /// <summary>
        /// Both versions are 1, so every cutVer resolves to 1 after the clamp in each method.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
	    /// <summary>
	    /// The constructor already set up the arrays, so this does nothing further and returns
	    /// TDR_NO_ERROR.
	    /// </summary>
	    public TdrError.ErrorType construct()
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

        /// <summary>
        /// Validates the array and size, then delegates. buffer and usedSize change only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
		
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes a length-prefixed string. It records where the prefix goes, reserves four
			// bytes for it, writes the string and its zero, then back-patches the prefix at pos1
			// with the bytes actually written.
			int pos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iBegin1 = destBuf.getUsedSize();
			int len1 = TdrTypeUtil.cstrlen(szName);
			// The limit is one below capacity to leave room for the terminator, so szName holds at
			// most 31 bytes before its zero.
			if (len1 >= 32)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szName, len1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			// iCount1 is measured from the buffer's used size, so it covers the string bytes plus
			// this zero. For example, if writeCString adds 3 bytes, iCount1 is 4.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
					return iRet;
			}
			int iCount1 = destBuf.getUsedSize() - iBegin1;
			iRet = destBuf.writeUInt32((uint)iCount1, pos1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// szDesc uses the same reserve, write, terminate and back-patch sequence, with a
			// 127-byte limit from its 128-byte array.
			int pos2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iBegin2 = destBuf.getUsedSize();
			int len2 = TdrTypeUtil.cstrlen(szDesc);
			if (len2 >= 128)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szDesc, len2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
					return iRet;
			}
			int iCount2 = destBuf.getUsedSize() - iBegin2;
			iRet = destBuf.writeUInt32((uint)iCount2, pos2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// szIcon follows the same scheme with the same 127-byte limit.
			int pos3 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iBegin3 = destBuf.getUsedSize();
			int len3 = TdrTypeUtil.cstrlen(szIcon);
			if (len3 >= 128)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szIcon, len3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
					return iRet;
			}
			int iCount3 = destBuf.getUsedSize() - iBegin3;
			iRet = destBuf.writeUInt32((uint)iCount3, pos3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwPriceG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwPriceD);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// bIsPetType goes out as a single byte, between the prices and the group count.
			iRet = destBuf.writeUInt8(bIsPetType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count is written before it is checked. A value above 10 then ends packing with
			// TDR_ERR_REFER_SURPASS_COUNT, with the count already in destBuf.
			iRet = destBuf.writeUInt32(dwGroupCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (dwGroupCount > 10)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Packs only the first dwGroupCount entries, each with the same cutVer. For example, a
			// count of 3 writes entries 0 to 2 and leaves 3 to 9 out of the stream.
			for (int i3 = 0; i3 < dwGroupCount; i3++)
			{
			    iRet = astGroupList[i3].pack(ref destBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				    return iRet;
				}

			}
			
			// dwEndRange follows the last packed group, so its offset in the stream depends on
			// dwGroupCount.
			iRet = destBuf.writeUInt32(dwEndRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }		
			
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	
			// Each string is read as a 32-bit byte count, checked, and then read into its fixed
			// array.
			uint iCount1 = 0;
			iRet = srcBuf.readUInt32(ref iCount1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Compared unsigned, so a count of 2^31 or above fails here too.
			if (iCount1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The count includes the terminator, so it may equal the array capacity (32 here) but
			// not exceed it. A count of 0 is rejected next, because the terminator needs at least
			// one byte.
			if ((int)iCount1 > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (iCount1 < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szName, (int)iCount1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Two consistency checks follow. The last byte read must be zero, and the count must
			// equal cstrlen of the array plus one, so a count of 4 is accepted only when cstrlen
			// reports 3.
			if (szName[iCount1 - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen1 = TdrTypeUtil.cstrlen(szName) + 1;
			if (iCount1 != iStrLen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			// szDesc repeats the same checks against its 128-byte array.
			uint iCount2 = 0;
			iRet = srcBuf.readUInt32(ref iCount2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (iCount2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iCount2 > szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (iCount2 < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szDesc, (int)iCount2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szDesc[iCount2 - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen2 = TdrTypeUtil.cstrlen(szDesc) + 1;
			if (iCount2 != iStrLen2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			// szIcon repeats them against its 128-byte array.
			uint iCount3 = 0;
			iRet = srcBuf.readUInt32(ref iCount3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (iCount3 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iCount3 > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (iCount3 < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szIcon, (int)iCount3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szIcon[iCount3 - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen3 = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (iCount3 != iStrLen3)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			iRet = srcBuf.readUInt32(ref dwPriceG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwPriceD);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bIsPetType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwGroupCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is checked before any group is read. A value above 10 stops unpacking,
			// with dwGroupCount already stored in the field.
			if (dwGroupCount > 10)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Reads exactly dwGroupCount entries in order. Slots beyond that keep whatever they
			// held before.
			for (int i3 = 0; i3 < dwGroupCount; i3++)
			{
			    iRet = astGroupList[i3].unpack(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				    return iRet;
				}

			}
			
			// dwEndRange is read right after the last group, mirroring pack.
			iRet = srcBuf.readUInt32(ref dwEndRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }		

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;		
        }		
		
        /// <summary>
        /// Calls disableEndian on the reader, then reads a fixed layout that differs from the one
        /// used by pack and unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	
			// Each string is read at its full array size (32, 128 and 128 bytes), with no length
			// prefix and no terminator checks.
			int iCount1 = 32;
			iRet = srcBuf.readCString(ref szName, iCount1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCount2 = 128;
			iRet = srcBuf.readCString(ref szDesc, iCount2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iCount3 = 128;
			iRet = srcBuf.readCString(ref szIcon, iCount3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwPriceG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwPriceD);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bIsPetType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// dwGroupCount is read here but does not bound the loop below.
			iRet = srcBuf.readUInt32(ref dwGroupCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// All ten group slots are loaded regardless of dwGroupCount, so this layout always
			// carries ten entries.
			for (int i3 = 0; i3 < 10; i3++)
			{
			    iRet = astGroupList[i3].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				    return iRet;
				}

			}
			
			iRet = srcBuf.readUInt32(ref dwEndRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }

        /// <summary>
        /// Builds into a new TdrVisualBuf and returns its text through buffer, even when
        /// visualizing fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;            
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPriceG]", "{0:d}", dwPriceG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPriceD]", "{0:d}", dwPriceD);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The flag is printed as two hex digits, so 1 appears as 0x01.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsPetType]", "0x{0:x2}", bIsPetType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGroupCount]", "{0:d}", dwGroupCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Uses the same bound as pack and unpack. A count above 10 returns after the count
			// line has already been printed.
			if (dwGroupCount > 10)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < dwGroupCount; i++)
			{
			    // Null slots are skipped without output. The constructor fills all ten, so this
			    // applies only if a slot was later set to null.
			    if (astGroupList[i] == null)
			    {
			        continue;
			    }

			    // printVariable is called with index i before the entry's own fields are printed.
			    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGroupList]", i, true);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			    // A negative indent is passed on unchanged. Otherwise nested fields go one level
			    // deeper, so indent 2 gives the group's fields indent 3.
			    if (0 > indent)
			    {
				iRet = astGroupList[i].visualize(ref destBuf, indent, separator);
			    }
			    else
			    {
				iRet = astGroupList[i].visualize(ref destBuf, indent + 1, separator);
			    }
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }

			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndRange]", "{0:d}", dwEndRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    }
}
