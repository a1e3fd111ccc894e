/*
 * Converts a message made of a signed 32-bit field, a count, a fixed array of 250 DT_ITEM slots
 * and two unsigned fields to and from TDR buffers. It uses the same field order and limits as
 * SC_PKG_MARKET_SHOP_BUY_RSP. pack and unpack handle only the first dwCount items and reject
 * counts above 250, while load calls disableEndian and then reads all 250 slots. visualize prints
 * the fields as indented text, and the byte-array overloads check the array before passing it to
 * the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
[Serializable]
public class SC_PKG_LOTTERY_SHOP_BUY_RSP : tsf4g_csharp_interface
{
	/// <summary>
	/// Preallocates every slot, so unpack and load can fill astItemList[i] in place; the size must
	/// stay 250 to match the loops and checks below.
	/// </summary>
	public SC_PKG_LOTTERY_SHOP_BUY_RSP()
	{
		astItemList = new DT_ITEM[250];
		for( int i = 0; i < 250; ++i )
		{
			astItemList[i] = new DT_ITEM();
		}
	}
	public Int32 iRet;
	/// <summary>
	/// Number of leading astItemList entries written, read and printed. Any value above 250 is
	/// rejected with TDR_ERR_REFER_SURPASS_COUNT.
	/// </summary>
	public UInt32 dwCount;
	public DT_ITEM[] astItemList;
	public UInt32 dwCurGold;
	public UInt32 dwCurDiamond;
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(
		ref byte[] buffer,
		int size,
		ref int usedSize,
		UInt32 cutVer)
	{
		// A null or empty array, or a size past its end, fails before any byte is written. buffer
		// and usedSize change only when pack succeeds.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf,
		UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer 0 or anything above 1 becomes 1, so the nested DT_ITEM calls always receive 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


	
		// iRet, dwCount, the first dwCount items, dwCurGold and dwCurDiamond are written in this
		// order, which unpack and load read back the same way.
		ret = destBuf.writeInt32(this.iRet);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = destBuf.writeUInt32(this.dwCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Checked after the count is already in destBuf. dwCount 251 returns the error with iRet
		// and the count written and no items.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// Packs the DT_ITEM in slot i with the clamped cutVer; the first failure stops the whole
		// pack.
		ret = astItemList[i].pack(ref destBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		}

		ret = destBuf.writeUInt32(this.dwCurGold);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = destBuf.writeUInt32(this.dwCurDiamond);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		return ret;
	}

	public TdrError.ErrorType unpack(
		ref byte[] buffer,
		int size,
		ref int usedSize,
		UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// Set even on failure, giving the bytes consumed before the error.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,
		UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


	
		ret = srcBuf.readInt32(ref this.iRet);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// A stored count of 300 returns the error after dwCount is overwritten, leaving the items
		// and the two trailing fields unchanged.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// Reads into the existing DT_ITEM in slot i. Slots past dwCount keep their earlier
		// contents.
		ret = astItemList[i].unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		}

		ret = srcBuf.readUInt32(ref this.dwCurGold);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwCurDiamond);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		return ret;
	}

	public TdrError.ErrorType load(
		ref byte[] buffer,
		int size,
		ref int usedSize,
		UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(
		ref TdrReadBuf srcBuf,
		UInt32 cutVer)
	{
		// Calls disableEndian on srcBuf before reading; apart from this call and the item loop
		// below, load matches unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


	
		ret = srcBuf.readInt32(ref this.iRet);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Reads all 250 slots with no check on the dwCount just read. With dwCount 3 it still
		// reads 250 records before dwCurGold.
		for (int i = 0; i < 250; ++i)
		{

		ret = astItemList[i].load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		}

		ret = srcBuf.readUInt32(ref this.dwCurGold);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwCurDiamond);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		return ret;
	}

	public TdrError.ErrorType visualize(
		ref string buffer,
		int indent,
		char separator)
	{
		TdrVisualBuf vbuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref vbuf, indent, separator);
		buffer = vbuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(
		ref TdrVisualBuf destBuf,
		int indent,
		char separator)
	{

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", this.dwCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		// Same 250 limit as pack and unpack. The lines for iRet and dwCount are already in destBuf
		// when this fails.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// Entries can be replaced through the public array, so null ones are skipped instead of
		// printed.
		if (null == astItemList[i])
		{
			continue;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// A negative indent goes through unchanged; otherwise items are printed one level deeper,
		// so indent 0 gives 1.
		if (0 > indent)
		{
		ret = astItemList[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
		ret = astItemList[i].visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", this.dwCurGold);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", this.dwCurDiamond);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		return ret;
	}

	public TdrError.ErrorType getSizeInfo(
		byte[] buffer,
		int size,
		ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo keeps the
	/// caller's value.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



}
}
