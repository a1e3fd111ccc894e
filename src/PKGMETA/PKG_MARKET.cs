/*
 * Defines two message classes that convert between object fields and TDR byte buffers. The first
 * holds three unsigned 32-bit fields; the second holds a signed 32-bit field, a count, a fixed
 * array of 250 DT_ITEM slots and two more unsigned fields. Each class has pack to write, unpack
 * and load to read, visualize to print the fields as text, and getSizeInfo. The byte-array
 * overloads check the array, wrap it in a TDR buffer object and pass it to the buffer overloads,
 * which handle the fields in one fixed order. pack, unpack and load must keep that order so that a
 * round trip matches.
 */
using System;
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
/// <summary>
/// Has no nested types, so pack writes its three UInt32 fields back to back in declaration order,
/// and unpack and load read them back in the same order.
/// </summary>
[Serializable]
public class CS_PKG_MARKET_SHOP_BUY_REQ : tsf4g_csharp_interface
{
	public UInt32 dwShopId;
	public UInt32 dwItemId;
	public UInt32 dwItemCnt;
	/// <summary>
	/// Both versions are 1, so the cutVer clamp in pack, unpack and load turns every caller value
	/// into 1: 0 becomes 1, 1 stays 1 and 5 becomes 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// Sets nothing up and returns TDR_NO_ERROR without touching any field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before anything is written.
	/// buffer and usedSize are assigned only on success, so after a failed pack the caller's
	/// usedSize keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(
		ref byte[] buffer,
		int size,
		ref int usedSize,
		UInt32 cutVer)
	{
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

		// A cutVer of 0 means the current version, and anything above CURRVERSION is lowered to
		// it. The lower bound is checked only after this clamp.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


	
		// Each write returns its error at once, so on failure the fields written before it stay in
		// destBuf.
		ret = destBuf.writeUInt32(this.dwShopId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = destBuf.writeUInt32(this.dwItemId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = destBuf.writeUInt32(this.dwItemCnt);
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
		// usedSize is assigned whether or not unpack succeeds, so after a failure it shows how far
		// reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	/// <summary>
	/// Reads fields in the order pack wrote them. On an error, the fields already read keep their
	/// new values and the rest keep their old ones.
	/// </summary>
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


	
		ret = srcBuf.readUInt32(ref this.dwShopId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwItemId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwItemCnt);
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
		// The only step that sets load apart from unpack: it calls disableEndian on srcBuf, then
		// reads the same three fields in the same order.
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


	
		ret = srcBuf.readUInt32(ref this.dwShopId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwItemId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


	
		ret = srcBuf.readUInt32(ref this.dwItemCnt);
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
		// buffer is assigned from vbuf even when visualize returns an error.
		buffer = vbuf.getVisualBuf();
		return ret;
	}

	/// <summary>
	/// Prints each field as a labelled line through TdrBufUtil.printVariable with the caller's
	/// indent and separator, and stops at the first print that fails.
	/// </summary>
	public TdrError.ErrorType visualize(
		ref TdrVisualBuf destBuf,
		int indent,
		char separator)
	{

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwShopId]", "{0:d}", this.dwShopId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", this.dwItemId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		}

		{
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCnt]", "{0:d}", this.dwItemCnt);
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
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo. The
	/// byte-array overload above therefore returns either that code or the buffer-parameter error.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



}

/// <summary>
/// dwCount marks how many of the 250 astItemList slots are in use. pack and unpack move only the
/// first dwCount items, while load always moves all 250.
/// </summary>
[Serializable]
public class SC_PKG_MARKET_SHOP_BUY_RSP : tsf4g_csharp_interface
{
	/// <summary>
	/// Fills every slot up front, so unpack and load can call into astItemList[i] without
	/// allocating anything. The 250 here must match the bound checks and the load loop.
	/// </summary>
	public SC_PKG_MARKET_SHOP_BUY_RSP()
	{
		astItemList = new DT_ITEM[250];
		for( int i = 0; i < 250; ++i )
		{
			astItemList[i] = new DT_ITEM();
		}
	}
	public Int32 iRet;
	/// <summary>
	/// Number of astItemList entries that pack, unpack and visualize handle. Any value above 250
	/// makes those methods return TDR_ERR_REFER_SURPASS_COUNT.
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

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


	
		// The wire order is iRet, dwCount, dwCount DT_ITEM records, dwCurGold, then dwCurDiamond.
		// With dwCount 3, only astItemList[0] to [2] are written between the count and dwCurGold.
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

		// The bound is checked after dwCount has been written. For dwCount 300, destBuf already
		// holds iRet and the count when the error comes back, and the byte-array pack then leaves
		// buffer and usedSize unchanged.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// Each item is packed into the same destBuf with the clamped cutVer, so the item bytes sit
		// inline between the count and dwCurGold.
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

		// This check runs after the count is stored. A count of 300 therefore stays in dwCount,
		// while astItemList, dwCurGold and dwCurDiamond are left untouched.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// Reuses the preallocated DT_ITEM in slot i. Slots from dwCount up to 249 keep whatever
		// they held before.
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

		// Goes over all 250 slots whatever dwCount holds, with no bound check. With dwCount 3 it
		// still reads 250 DT_ITEM records before dwCurGold.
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

		// Same 250 limit as pack and unpack. The iRet and dwCount lines already printed stay in
		// destBuf when this returns.
		if (250 < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.dwCount; ++i)
		{

		// The constructor fills every slot, but astItemList is public and its entries can be
		// replaced, so null entries are skipped instead of dereferenced.
		if (null == astItemList[i])
		{
			continue;
		}

		// Passes the array label and index i to printVariable before the element's own fields are
		// printed.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// A negative indent is passed through unchanged; zero or above is raised by one so each
		// item's fields print one level deeper. For example, indent 2 gives the items indent 3.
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



}
}
