/*
 * Serialises three fixed-layout message records through the tsf4g TDR buffer classes: one with
 * four 32-bit scalars, one with a counted list of up to 250 DT_MONSTER_ITEM entries plus a score,
 * and one with a result code and three counted arrays. Each record pairs a byte-array entry point
 * with a buffer entry point. The byte-array overload validates the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and delegates. The buffer overload normalises cutVer, then writes or
 * reads fields strictly in declaration order and stops at the first non-success code. In pack and
 * unpack, each count precedes its elements, is bound-checked against the capacity the constructor
 * allocated, and limits how many elements travel; load instead reads every slot of each
 * fixed-capacity array. visualize renders the same fields as labelled text in the same order.
 */
using System;

namespace PKGMETA {
/// <summary>
/// Flat record with no arrays, so its wire form is always the same four 32-bit fields, iRet,
/// iRspType, dwCurGold, dwCurGrade, in that order. pack, unpack, load and visualize all keep that
/// order.
/// </summary>
public class SC_PKG_PLAYER_UP_GRADE_RSP : tsf4g_csharp_interface
{

	public Int32 iRet;
	public Int32 iRspType;
	public UInt32 dwCurGold;
	public UInt32 dwCurGrade;
	public SC_PKG_PLAYER_UP_GRADE_RSP()
	{

	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer the buffer overloads accept; with both at 1,
	/// every incoming cutVer ends up as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Performs no initialisation and always reports TDR_NO_ERROR; fields keep the CLR zero
	/// defaults or whatever the constructor set.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer object
		// is built; buffer and usedSize are left untouched on this path.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		// The buffer overload does the version handling and the field writes; this wrapper only
		// adapts the byte array to it.
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// The caller's buffer reference and usedSize are updated only when every field was
		// written; on an error both keep the values passed in, even though some fields may already
		// be in the write buffer.
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Version normalisation: 0 means current and anything newer is clamped down, e.g. cutVer 0
		// becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1. Because BASEVERSION is also 1, the
		// too-small check below cannot fire after this step.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write returns its error immediately, leaving earlier fields already in destBuf;
		// unpack and load must read in exactly this order.
		ret = destBuf.writeInt32(this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = destBuf.writeInt32(this.iRspType);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = destBuf.writeUInt32(this.dwCurGold);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = destBuf.writeUInt32(this.dwCurGrade);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Unlike pack, usedSize is assigned from the read buffer whether or not decoding
		// succeeded.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads mirror pack's order. Fields read before a failure keep their new values, and later
		// fields keep their previous ones.
		ret = srcBuf.readInt32(ref this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRspType);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref this.dwCurGold);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref this.dwCurGrade);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load differs from unpack only by calling disableEndian on the read buffer before any
		// field is read; the field sequence is otherwise identical for this record.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRspType);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref this.dwCurGold);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref this.dwCurGrade);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		// The text is taken from the fresh TdrVisualBuf even when formatting stopped early, so a
		// partial dump comes back together with the error code.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed under its bracketed name with a decimal format, in wire order.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[iRet]", "{0:d}", this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[iRspType]", "{0:d}", this.iRspType);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwCurGold]", "{0:d}", this.dwCurGold);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwCurGrade]", "{0:d}", this.dwCurGrade);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Performs the same size and length validation as pack, but does not test for null before
		// reading the length.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so neither overload ever
		// assigns sizeInfo.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

namespace PKGMETA {
/// <summary>
/// Record made of a count, a list of up to 250 DT_MONSTER_ITEM entries and a 32-bit score; dwCount
/// says how many leading slots of astMonsterList are meaningful to pack, unpack and visualize.
/// </summary>
public class CS_PKG_CHEST_OPEN_REQ : tsf4g_csharp_interface
{

	public UInt32 dwCount;
	/// <summary>
	/// Holds exactly 250 elements after construction. Callers fill the first dwCount slots rather
	/// than resizing, since every serialiser indexes it directly with 250 as the limit.
	/// </summary>
	public DT_MONSTER_ITEM[] astMonsterList;
	/// <summary>
	/// Follows the list on the wire, so its byte position depends on dwCount in pack and unpack but
	/// sits after all 250 slots in load's layout.
	/// </summary>
	public UInt32 dwScore;
	public CS_PKG_CHEST_OPEN_REQ()
	{
		// Every slot is pre-allocated so the serialisers can call methods on any element without
		// allocating first.
		this.astMonsterList = new DT_MONSTER_ITEM[250];
		for (int i=0; i < 250; i++)
		{
			this.astMonsterList[i] = new DT_MONSTER_ITEM();
		}
	}

	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written before the bound check, so a count above 250 fails with
		// TDR_ERR_REFER_SURPASS_COUNT after the count is already in destBuf.
		ret = destBuf.writeUInt32(this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		// Only the first dwCount elements are packed, each with the same normalised cutVer; e.g.
		// dwCount 3 emits the count, elements 0 to 2, then dwScore, and slots 3 to 249 are not
		// written. With dwCount 0 the score follows the count directly.
		for (int i=0; i< this.dwCount; ++i)
		{
			ret = this.astMonsterList[i].pack(ref destBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = destBuf.writeUInt32(this.dwScore);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt32(ref this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// The decoded count is bound-checked before it becomes a loop limit, so astMonsterList is
		// never indexed past its 250 slots; slots at and beyond dwCount keep whatever they held
		// before the call.
		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCount; ++i)
		{
			ret = this.astMonsterList[i].unpack(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwScore);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt32(ref this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// Here the loop runs over all 250 slots regardless of dwCount, so the source must hold the
		// full fixed-capacity array; dwCount is stored as read and does not limit this loop.
		for (int i=0; i<250; ++i)
		{
			ret = this.astMonsterList[i].load(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwScore);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// The count is printed before its bound check, so an out-of-range dwCount appears in the
		// text just before TDR_ERR_REFER_SURPASS_COUNT is returned.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwCount]", "{0:d}", this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCount; ++i)
		{
			// Null slots are skipped without a header; the constructor fills every slot, so this
			// matters only if a caller stored null into the array.
			if (null == this.astMonsterList[i])
			{
				continue;
			}
			// Emits an indexed header for element i through the overload that takes an index and a
			// flag, before the element prints its own fields.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[astMonsterList]", i, true);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			// A negative indent passes to nested elements unchanged, while a non-negative one
			// grows by one per level; e.g. indent 2 here nests the element's fields at 3.
			if (0 > indent)
			{
				ret = this.astMonsterList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = this.astMonsterList[i].visualize(ref destBuf, indent+1, separator);
			}
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwScore]", "{0:d}", this.dwScore);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}

namespace PKGMETA {
/// <summary>
/// Record of a signed result code followed by three counted arrays: up to 5 chest ids sized by the
/// one-byte bChestCount, up to 250 DT_REWARD_ITEM_PAIR entries sized by dwCount, and up to 250 more
/// sized by dwCardCount.
/// </summary>
public class SC_PKG_CHEST_OPEN_RSP : tsf4g_csharp_interface
{

	public Int32 iRet;
	/// <summary>
	/// A byte, so it can hold up to 255, but every bound check below rejects any value above the
	/// ChestIdList capacity of 5.
	/// </summary>
	public byte bChestCount;
	public UInt32[] ChestIdList;
	public UInt32 dwCount;
	public DT_REWARD_ITEM_PAIR[] astItemList;
	public UInt32 dwCardCount;
	public DT_REWARD_ITEM_PAIR[] astItemCardList;
	public SC_PKG_CHEST_OPEN_RSP()
	{
		// These capacities must stay in step with the literals 5 and 250 used by the serialisers
		// below, which index the arrays directly and, in load, read exactly that many elements.
		this.ChestIdList = new UInt32[5];
		this.astItemList = new DT_REWARD_ITEM_PAIR[250];
		for (int i=0; i < 250; i++)
		{
			this.astItemList[i] = new DT_REWARD_ITEM_PAIR();
		}
		this.astItemCardList = new DT_REWARD_ITEM_PAIR[250];
		for (int i=0; i < 250; i++)
		{
			this.astItemCardList[i] = new DT_REWARD_ITEM_PAIR();
		}
	}

	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeInt32(this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// bChestCount travels as an unsigned 8-bit value and is range-checked only after it is
		// written; e.g. 6 fails with TDR_ERR_REFER_SURPASS_COUNT once the count byte is in
		// destBuf, while 0 writes no ids and moves straight on to dwCount.
		ret = destBuf.writeUInt8(this.bChestCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 5 < this.bChestCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.bChestCount; ++i)
		{
			ret = destBuf.writeUInt32(this.ChestIdList[i]);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		// The layout interleaves each count with its own elements: iRet, bChestCount, ids,
		// dwCount, items, dwCardCount, card items. Any reader must follow this exact sequence.
		ret = destBuf.writeUInt32(this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCount; ++i)
		{
			ret = this.astItemList[i].pack(ref destBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = destBuf.writeUInt32(this.dwCardCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCardCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		// Card entries use the same DT_REWARD_ITEM_PAIR packing and cutVer as astItemList; with
		// dwCardCount 0 the record ends right after that count.
		for (int i=0; i< this.dwCardCount; ++i)
		{
			ret = this.astItemCardList[i].pack(ref destBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt8(ref this.bChestCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// Each decoded count is bound-checked before it drives its loop, so a malformed count
		// stops decoding with TDR_ERR_REFER_SURPASS_COUNT and leaves every later field unchanged.
		if( 5 < this.bChestCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.bChestCount; ++i)
		{
			// Ids are read into the fixed array in place; entries at and beyond bChestCount keep
			// their earlier values.
			ret = srcBuf.readUInt32(ref this.ChestIdList[i]);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCount; ++i)
		{
			ret = this.astItemList[i].unpack(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwCardCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCardCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCardCount; ++i)
		{
			ret = this.astItemCardList[i].unpack(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// As in the other records, disableEndian is called on the read buffer before the first
		// field, which unpack does not do.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = srcBuf.readUInt8(ref this.bChestCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// load reads fixed-size arrays whatever the counts say: always 5 chest ids, then 250
		// items, then 250 card items. The source must therefore carry every slot of each array in
		// this order. The counts are stored as read and are not range-checked here.
		for (int i=0; i<5; ++i)
		{
			ret = srcBuf.readUInt32(ref this.ChestIdList[i]);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		for (int i=0; i<250; ++i)
		{
			ret = this.astItemList[i].load(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		ret = srcBuf.readUInt32(ref this.dwCardCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		for (int i=0; i<250; ++i)
		{
			ret = this.astItemCardList[i].load(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[iRet]", "{0:d}", this.iRet);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// bChestCount is shown in two-digit hexadecimal, e.g. 3 prints as 0x03, while the 32-bit
		// fields use decimal.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[bChestCount]", "0x{0:x2}", this.bChestCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 5 < this.bChestCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		// Prints the ChestIdList label with the element count, appends each id as a space-prefixed
		// decimal, and closes the line with the separator; e.g. ids 7 and 9 with count 2 append "
		// 7 9" followed by the separator.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, (String)"[ChestIdList]", (int)(this.bChestCount));
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}
		for (int i=0; i< this.bChestCount; ++i)
		{
			ret = destBuf.sprintf(" {0:d}",this.ChestIdList[i]);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}
		ret = destBuf.sprintf("{0}", separator);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwCount]", "{0:d}", this.dwCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		// Same print-then-check order as bChestCount, so an oversized dwCount is visible in the
		// partial text that accompanies the error.
		if( 250 < this.dwCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCount; ++i)
		{
			if (null == this.astItemList[i])
			{
				continue;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[astItemList]", i, true);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = this.astItemList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = this.astItemList[i].visualize(ref destBuf, indent+1, separator);
			}
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}

		// The card list is dumped like astItemList: count first, bound check, then each non-null
		// element under an indexed header at the next indent level.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[dwCardCount]", "{0:d}", this.dwCardCount);
		if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		{
			return ret;
		}

		if( 250 < this.dwCardCount )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		for (int i=0; i< this.dwCardCount; ++i)
		{
			if (null == this.astItemCardList[i])
			{
				continue;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, (String)"[astItemCardList]", i, true);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = this.astItemCardList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = this.astItemCardList[i].visualize(ref destBuf, indent+1, separator);
			}
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
		// unassigned.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
