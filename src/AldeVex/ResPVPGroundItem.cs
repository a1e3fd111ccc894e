/*
 * Serializes one record made of an id, two zero-terminated byte strings and eight unsigned 32-bit
 * values through the tsf4g TDR buffers, in two binary layouts. pack and unpack use a compact form
 * in which each string carries a 4-byte length prefix and only its used bytes. load reads a
 * fixed-width form that holds the whole 32- and 128-byte arrays, with endian handling disabled on
 * the reader. visualize renders the fields as labeled text. Each byte-array overload checks the
 * buffer and then delegates to its buffer-object overload, and all paths walk the fields in the
 * same order, so adding or moving a field means changing every method.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class ResPVPGroundItem : tsf4g_csharp_interface
	{
		public uint dwID;
		/// <summary>
		/// Fixed 32-byte array holding a zero-terminated string; pack refuses 32 or more bytes
		/// before the first zero, so at most 31 content bytes plus the terminator go out.
		/// </summary>
		public byte[] szName;
		/// <summary>
		/// Fixed 128-byte array with the same rule as szName: at most 127 content bytes plus the
		/// terminator.
		/// </summary>
		public byte[] szDesc;
		public uint dwPVPType;
		public uint dwWinGoldAward;
		public uint dwWinDiamondAward;
		public uint dwCostDiamond;
		public uint dwCostGold;
		public uint dwLevelConfigID;
		public uint dwMatchTimeOut;
		public uint dwLevelTimeOut;

		/// <summary>
		/// Allocates the string arrays at their fixed sizes; unpack bounds incoming length prefixes
		/// by these array lengths, and load reads 32 and 128 bytes into them.
		/// </summary>
		public ResPVPGroundItem()
		{
			this.szName = new byte[32];
			this.szDesc = new byte[128];
		}

		/// <summary>
		/// Both versions are 1, so pack, unpack and load map a cutVer of 0 or anything above 1 to
		/// 1, and every accepted version yields the same layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// Leaves every field as it is and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nErrCode = TdrError.ErrorType.TDR_NO_ERROR;
			return nErrCode;
		}

		/// <summary>
		/// Wraps buffer in a writer limited to size bytes; on success buffer is replaced by the
		/// writer's begin pointer and usedSize gets the byte count, while on any error usedSize is
		/// left untouched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size may not exceed the array length, or the writer would be told to use bytes that
			// do not exist.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType nRet = this.pack(ref destBuf, cutVer);

			if (nRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return nRet;
		}

		/// <summary>
		/// Writes the fields in declaration order and returns at the first failed write, leaving
		/// the bytes already written in destBuf. For szName "abc" and an empty szDesc the output is
		/// 4 + (4 + 4) + (4 + 1) + 8 × 4 = 49 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and versions newer than this type are
			// clamped down to it.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeUInt32(this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			// Remembers where the length prefix goes and reserves its 4 bytes, so the string can
			// be written first and its length filled in afterwards.
			int var_szName_own_size_pos = destBuf.getUsedSize();
			nRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}


			// The length is counted from this point, after the prefix, so the prefix itself is not
			// included.
			int var_szName_own_ref_size_pos = destBuf.getUsedSize();

			int cur_var_szName_len = TdrTypeUtil.cstrlen(this.szName);

			// Content of 32 or more bytes would leave no room for the terminator in the 32-byte
			// array that unpack fills.
			if (cur_var_szName_len >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			nRet = destBuf.writeCString(this.szName, cur_var_szName_len);

			if(TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}


			// The terminator is written separately because writeCString is given only the content
			// length.
			nRet = destBuf.writeUInt8(0);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// For "abc" this is 3 content bytes plus the terminator, giving 4, which is exactly
			// the cstrlen + 1 that unpack demands.
			int var_szName_len = destBuf.getUsedSize() - var_szName_own_ref_size_pos;

			// Fills the reserved slot at its saved position with the measured length.
			nRet = destBuf.writeUInt32((uint)var_szName_len, var_szName_own_size_pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}




			// Uses the same reserve, write and fill-in scheme as szName, with a limit of 127
			// content bytes.
			int var_szDesc_own_size_pos = destBuf.getUsedSize();
			nRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}


			int var_szDesc_own_ref_size_pos = destBuf.getUsedSize();

			int cur_var_szDesc_len = TdrTypeUtil.cstrlen(this.szDesc);

			if (cur_var_szDesc_len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			nRet = destBuf.writeCString(this.szDesc, cur_var_szDesc_len);

			if(TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}


			nRet = destBuf.writeUInt8(0);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			int var_szDesc_len = destBuf.getUsedSize() - var_szDesc_own_ref_size_pos;

			nRet = destBuf.writeUInt32((uint)var_szDesc_len, var_szDesc_own_size_pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}


			// The remaining eight values are plain 4-byte writes in declaration order, and unpack
			// and load read them back in the same order.
			nRet = destBuf.writeUInt32(this.dwPVPType);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwWinGoldAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwWinDiamondAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwCostDiamond);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwCostGold);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwLevelConfigID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwMatchTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwLevelTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Reads from the first size bytes of buffer; usedSize is taken from the reader even when
		/// decoding fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return nRet;
		}

		/// <summary>
		/// Reverses pack: fields are read in the same order, and each string's length prefix is
		/// checked before its bytes are copied into the existing arrays. Fields read before a
		/// failure keep their new values, and later fields keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt32(ref this.dwID);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}




			uint var_szName_cur_ref_size = 0;

			nRet = srcBuf.readUInt32(ref var_szName_cur_ref_size);

			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}


			// The prefix must fit in what is left of the input, or the string read would run past
			// it.
			if (var_szName_cur_ref_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// A prefix larger than the 32-byte array is refused before copying; 32 itself is
			// allowed and means 31 bytes plus the terminator.
			if (var_szName_cur_ref_size > this.szName.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A prefix of 0 leaves no room even for the terminator and would make the index check
			// below read position -1.
			if (1 > var_szName_cur_ref_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			nRet = srcBuf.readCString(ref this.szName, (int)var_szName_cur_ref_size);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			// The last byte read must be the terminator that pack wrote.
			if (this.szName[(int)var_szName_cur_ref_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Catches an embedded zero: a prefix of 4 with bytes 'a', 0, 'b', 0 passes the
			// last-byte check, but cstrlen gives 1 and 1 + 1 does not equal 4.
			int v_szName = TdrTypeUtil.cstrlen(this.szName) + 1;

			if (var_szName_cur_ref_size != v_szName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Applies the same checks as szName, with the 128-byte array as the upper bound.
			uint var_szDesc_cur_ref_size = 0;

			nRet = srcBuf.readUInt32(ref var_szDesc_cur_ref_size);

			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}


			if (var_szDesc_cur_ref_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (var_szDesc_cur_ref_size > this.szDesc.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > var_szDesc_cur_ref_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			nRet = srcBuf.readCString(ref this.szDesc, (int)var_szDesc_cur_ref_size);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			if (this.szDesc[(int)var_szDesc_cur_ref_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int v_szDesc = TdrTypeUtil.cstrlen(this.szDesc) + 1;

			if (var_szDesc_cur_ref_size != v_szDesc)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			nRet = srcBuf.readUInt32(ref this.dwPVPType);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwWinGoldAward);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwWinDiamondAward);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwCostDiamond);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwCostGold);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwLevelConfigID);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMatchTimeOut);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwLevelTimeOut);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Wraps a reader over the first size bytes for the fixed-width layout; usedSize is set
		/// whatever the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return nRet;
		}

		/// <summary>
		/// Reads the fixed-width layout, which has no length prefixes and gives each string its
		/// full array size, so a record takes 4 + 32 + 128 + 8 × 4 = 196 bytes. Endian handling on
		/// srcBuf is disabled before any read, unlike in unpack, and nothing here turns it back on.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt32(ref this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			int szName_len;
			szName_len = 32;

			// Always reads 32 bytes whatever the string's length; this method itself makes none of
			// the terminator or length checks that unpack does.
			nRet = srcBuf.readCString(ref this.szName,szName_len);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			int szDesc_len;
			szDesc_len = 128;

			// Always reads 128 bytes, on the same terms as szName above.
			nRet = srcBuf.readCString(ref this.szDesc,szDesc_len);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwPVPType);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwWinGoldAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwWinDiamondAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwCostDiamond);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwCostGold);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwLevelConfigID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMatchTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwLevelTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Builds a fresh text buffer and returns its contents through buffer even when a field
		/// fails, so a partial rendering can come back together with an error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType nRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Appends one labeled entry per field in pack's order, integers in decimal and strings
		/// through printString, and stops at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printString(ref  destBuf, indent, separator, "[szName]", this.szName);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printString(ref  destBuf, indent, separator, "[szDesc]", this.szDesc);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPType]", "{0:d}", this.dwPVPType);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWinGoldAward]", "{0:d}", this.dwWinGoldAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWinDiamondAward]", "{0:d}", this.dwWinDiamondAward);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostDiamond]", "{0:d}", this.dwCostDiamond);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostGold]", "{0:d}", this.dwCostGold);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelConfigID]", "{0:d}", this.dwLevelConfigID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMatchTimeOut]", "{0:d}", this.dwMatchTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelTimeOut]", "{0:d}", this.dwLevelTimeOut);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Checks the buffer as the other wrappers do and then defers to the overload below, which
		/// never writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return nRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}
	}
}
