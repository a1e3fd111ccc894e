/*
 * Holds one record made of an ID, three 128-byte null-terminated text fields, a switch byte and
 * two counted uint arrays, and moves it between objects and byte buffers through the TDR runtime.
 * pack writes a compact form that puts a uint byte count before each string and writes only the
 * counted array entries. unpack reads that same form back and checks every length and count. load
 * reads a separate fixed-width layout with no length prefixes, and visualize prints the fields as
 * text. Each byte-array overload wraps the array in a TdrWriteBuf or TdrReadBuf and passes it to
 * the buffer overload, which handles fields in declaration order and stops at the first code that
 * is not TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;



namespace AldeVex
{
public class ResLiveness : tsf4g_csharp_interface
{
	/// <summary>
	/// The fixed array sizes set here are the capacities that pack, unpack and load rely on. Each
	/// string holds at most 127 characters plus its terminator, ParamList holds 2 entries and
	/// ChestIdList holds 5.
	/// </summary>
	public ResLiveness()
	{
			this.szIcon = new byte[128];
			this.szDesc = new byte[128];
			this.ParamList = new uint[2];
			this.szRewardDesc = new byte[128];
			this.ChestIdList = new uint[5];
	}
	public uint dwID;
	public byte[] szIcon;
	public byte[] szDesc;
	public byte bSwitch;
	/// <summary>
	/// Number of ParamList entries in use; pack, unpack and visualize return
	/// TDR_ERR_REFER_SURPASS_COUNT when it is above 2.
	/// </summary>
	public uint dwParamNum;
	public uint[] ParamList;
	public byte[] szRewardDesc;
	/// <summary>
	/// Number of ChestIdList entries in use; pack, unpack and visualize return
	/// TDR_ERR_REFER_SURPASS_COUNT when it is above 5.
	/// </summary>
	public uint dwChestNum;
	public uint[] ChestIdList;
	/// <summary>
	/// Both constants are 1, so after the clamp in each method cutVer is always 1 and the
	/// TDR_ERR_CUTVER_TOO_SMALL branch is not reached with these values.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does no work and reports success; the arrays are allocated by the constructor instead.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// size is the writable limit handed to TdrWriteBuf, so it may not exceed the array's
		// length.
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer and usedSize are assigned only on success; after a failure usedSize keeps
			// whatever value the caller passed in.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		
		return iRet;
		
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0, or one newer than this type knows, is treated as the current version.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}
		
		// 兼容性检查
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeUInt32(dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Each string goes through the same steps: save the offset of the prefix, reserve 4 bytes,
		// write the characters and a zero, then write the byte count into the reserved slot. For
		// "abc", cstrlen gives 3, four bytes are written, iLen is 4, and 4 is stored at
		// iUsedSizeCache.
		int iUsedSizeCache = destBuf.getUsedSize();
		// 预留 unsigned int类型的宏类型待打包变长数组[szIcon]的字节数
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		int iUsedSize = destBuf.getUsedSize();
		
		int tmpLen = TdrTypeUtil.cstrlen(szIcon);
		
		// Refusing 128 or more keeps string plus terminator within 128 bytes, which is the largest
		// prefix unpack accepts for this field.
		if (tmpLen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		
		
		iRet = destBuf.writeCString(szIcon, tmpLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		int iLen = destBuf.getUsedSize() - iUsedSize;

		// The two-argument writeUInt32 fills the slot reserved above at the saved offset, after
		// the string's size is known.
		iRet = destBuf.writeUInt32((uint)iLen, iUsedSizeCache);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iUsedSizeCache = destBuf.getUsedSize();
		// 预留 unsigned int类型的宏类型待打包变长数组[szDesc]的字节数
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iUsedSize = destBuf.getUsedSize();
		
		tmpLen = TdrTypeUtil.cstrlen(szDesc);
		
		if (tmpLen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		
		
		iRet = destBuf.writeCString(szDesc, tmpLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iLen = destBuf.getUsedSize() - iUsedSize;

		iRet = destBuf.writeUInt32((uint)iLen, iUsedSizeCache);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8(bSwitch);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The count is written before its range check, so an out-of-range count is already in the
		// buffer when the error returns.
		iRet = destBuf.writeUInt32(dwParamNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (dwParamNum > 2)
		{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		var iLoop = 0;
		// Only the first dwParamNum entries are written; any remaining ParamList entries are not
		// part of the packed data.
		for(iLoop = 0; iLoop < dwParamNum; ++iLoop)
		{
			iRet = destBuf.writeUInt32(ParamList[iLoop]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		iUsedSizeCache = destBuf.getUsedSize();
		// 预留 unsigned int类型的宏类型待打包变长数组[szRewardDesc]的字节数
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iUsedSize = destBuf.getUsedSize();
		
		tmpLen = TdrTypeUtil.cstrlen(szRewardDesc);
		
		if (tmpLen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		
		
		iRet = destBuf.writeCString(szRewardDesc, tmpLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iLen = destBuf.getUsedSize() - iUsedSize;

		iRet = destBuf.writeUInt32((uint)iLen, iUsedSizeCache);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt32(dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (dwChestNum > 5)
		{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for(iLoop = 0; iLoop < dwChestNum; ++iLoop)
		{
			iRet = destBuf.writeUInt32(ChestIdList[iLoop]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// The same buffer checks as in pack apply here.
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf tReadBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref tReadBuf, cutVer);
		
		// usedSize is set even when unpacking fails, so it shows how far reading got.
		usedSize = tReadBuf.getUsedSize();
		
		return iRet;
		
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}
		
		// 兼容性检查
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

					{
			
			uint iUsedSize = 0;
			// The prefix must fit in the unread bytes, must not exceed the 128-byte array, and
			// must be at least 1 because the terminator is counted.
			iRet = srcBuf.readUInt32(ref iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (iUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (iUsedSize > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szIcon, (int)iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The last byte read must be zero. cstrlen + 1 must also equal the prefix, so there
			// can be no earlier zero inside the string. For example, with prefix 4 and bytes
			// "ab\0\0", cstrlen gives 2, 3 does not equal 4, and the result is
			// TDR_ERR_STR_LEN_CONFLICT.
			if (0 != szIcon[iUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int îLen = TdrTypeUtil.cstrlen(szIcon) + 1;


			if (iUsedSize != îLen)
			{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
					}

					{
			
			uint iUsedSize = 0;
			iRet = srcBuf.readUInt32(ref iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (iUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (iUsedSize > szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szDesc, (int)iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 != szDesc[iUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int îLen = TdrTypeUtil.cstrlen(szDesc) + 1;


			if (iUsedSize != îLen)
			{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
					}

			iRet = srcBuf.readUInt8(ref bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		// The count is already stored in the field before this check, so after a failure
		// dwParamNum holds the rejected value.
		if (dwParamNum > 2)
		{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		var iLoop = 0;
		for(iLoop = 0; iLoop < dwParamNum; ++iLoop)
		{
			// Entries are read straight into ParamList; entries past the count keep whatever
			// values they held before.
			iRet = srcBuf.readUInt32(ref ParamList[iLoop]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

					{
			
			uint iUsedSize = 0;
			iRet = srcBuf.readUInt32(ref iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (iUsedSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (iUsedSize > szRewardDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szRewardDesc, (int)iUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 != szRewardDesc[iUsedSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int îLen = TdrTypeUtil.cstrlen(szRewardDesc) + 1;


			if (iUsedSize != îLen)
			{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
					}

			iRet = srcBuf.readUInt32(ref dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		// As with dwParamNum, the field already holds the count when this check fails.
		if (dwChestNum > 5)
		{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(iLoop = 0; iLoop < dwChestNum; ++iLoop)
		{
			iRet = srcBuf.readUInt32(ref ChestIdList[iLoop]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf tReadBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref tReadBuf, cutVer);
		usedSize = tReadBuf.getUsedSize();
		
		return iRet;
	}
	
	/// <summary>
	/// Reads fixed widths with no prefixes and no count checks: 128 requested bytes per string and
	/// every array slot. If each string takes its 128 bytes, the record spans
	/// 4+128+128+1+4+8+128+4+20 = 425 bytes.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any read, so every field of the fixed layout below is read under that
		// buffer setting.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}
		
		// 兼容性检查
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		iRet = srcBuf.readUInt32(ref dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = srcBuf.readCString(ref  szIcon, 128);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = srcBuf.readCString(ref  szDesc, 128);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = srcBuf.readUInt8(ref bSwitch);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = srcBuf.readUInt32(ref dwParamNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		// Both ParamList slots are read whatever dwParamNum holds.
		for(var iRefer1 = 0; iRefer1 < 2; ++iRefer1) 
		{
			iRet = srcBuf.readUInt32(ref ParamList[iRefer1]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		iRet = srcBuf.readCString(ref  szRewardDesc, 128);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = srcBuf.readUInt32(ref dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		// All five ChestIdList slots are read whatever dwChestNum holds.
		for(var iRefer2 = 0; iRefer2 < 5; ++iRefer2) 
		{
			iRet = srcBuf.readUInt32(ref ChestIdList[iRefer2]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf tTmpVisualBuf = new TdrVisualBuf();
		// Text is built in a fresh TdrVisualBuf and copied to buffer even when a step fails, so
		// partial output can be returned with an error.
		TdrError.ErrorType iRet = visualize(ref tTmpVisualBuf, indent, separator);
		
		buffer = tTmpVisualBuf.getVisualBuf();
		
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		// bSwitch is printed as two hex digits, for example 0x01.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwitch]", "0x{0:x2}", bSwitch);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParamNum]", "{0:d}", dwParamNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		// By this point the count line has already been printed, so on this error the output ends
		// with that line.
		if (dwParamNum > 2)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// printArray writes the header for the array; each element then follows on the same line
		// after a single space.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", dwParamNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		for (var iLoop = 0; iLoop < dwParamNum; ++iLoop)
		{
			iRet = destBuf.sprintf(" {0:d}", ParamList[iLoop]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		// The separator closes the array line that printArray opened.
		iRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRewardDesc]", szRewardDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			
		if (dwChestNum > 5)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChestIdList]", dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		for (var iLoop = 0; iLoop < dwChestNum; ++iLoop)
		{
			iRet = destBuf.sprintf(" {0:d}", ChestIdList[iLoop]);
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
			

		return iRet;
	}
	
	/// <summary>
	/// Checks size against the array, wraps it in a reader, and returns whatever the reader
	/// overload reports.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
		
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged, so
	/// callers of either overload get either this code or the invalid-buffer code.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
