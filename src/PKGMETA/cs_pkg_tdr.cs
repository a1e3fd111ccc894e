/*
 * Defines three message types that write themselves into, and read themselves from, tsf4g TDR
 * buffers: a request holding one item id, a response holding a result code, a target item and up
 * to 250 stackable items, and a request holding a byte-string account name, a command code and
 * five integer parameters. Each type offers the same set of methods. pack writes the fields in
 * declaration order, unpack reads them back in that same order, load first calls disableEndian and
 * then reads, and visualize prints the fields as text. The byte-array overloads check their
 * arguments, wrap the array in a buffer and call the buffer overloads. Those overloads pass nested
 * DT_ITEM fields to DT_ITEM's own methods with the same cutVer, and they return the first error
 * code they meet, so fields after a failure are not processed.
 */
namespace PKGMETA
{
/// <summary>
/// Request message with a single unsigned 32-bit field. pack, unpack and load each move exactly
/// that one value, with no length prefix or count.
/// </summary>
public class CS_PKG_EQUIP_COMPOSE_REQ: tsf4g_csharp_interface
{
/// <summary>
/// The only field written on the wire. unpack and load overwrite it in place; pack reads it
/// unchanged.
/// </summary>
public uint dwFraItemId;
/// <summary>
/// BASEVERSION and CURRVERSION are both 1. The cutVer clamp in every method therefore always ends
/// at 1, and the CUTVER_TOO_SMALL branch cannot be reached with these values.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Does no initialisation and always reports success. Fields keep their C# default values until
/// they are assigned or unpacked.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
return iRet;
}

/// <summary>
/// Rejects a null or empty array, or a size larger than the array, before wrapping the array in a
/// write buffer. buffer and usedSize are written back only when the inner pack returns 0
/// (TDR_NO_ERROR). On failure the caller's usedSize keeps its old value.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
// Only success copies the buffer's start array and byte count back to the caller. This means a
// partial write is never reported as a used size.
if ((int)iRet == 0)
{
	buffer = destBuf.getBeginPtr();
	usedSize = destBuf.getUsedSize();
}
return iRet;
}

/// <summary>
/// cutVer 0 means "current". Any value above CURRVERSION is lowered to it. For example, cutVer 0 or
/// 7 both become 1, and cutVer 1 stays 1.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION;
}
// A clamped version below BASEVERSION would mean the reader cannot know this message. With both
// constants at 1 this test never succeeds.
if (CS_PKG_EQUIP_COMPOSE_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = destBuf.writeUInt32(this.dwFraItemId);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
return iRet;
}

/// <summary>
/// Same argument checks as pack. Unlike pack, usedSize is set from the read buffer whether or not
/// the read succeeded.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// Reads fields in exactly the order pack wrote them. Any reordering here must be mirrored in pack,
/// or the two stop agreeing on the layout.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION;
}
if (CS_PKG_EQUIP_COMPOSE_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = srcBuf.readUInt32(ref this.dwFraItemId);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// load differs from unpack only by the disableEndian call made on the buffer before reading. The
/// caller must use load on bytes meant for that mode.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
srcBuf.disableEndian();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_EQUIP_COMPOSE_REQ.CURRVERSION;
}
if (CS_PKG_EQUIP_COMPOSE_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = srcBuf.readUInt32(ref this.dwFraItemId);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
return iRet;
}

/// <summary>
/// Builds a fresh visual buffer, fills it through the buffer overload, and returns its text in
/// buffer even when an error stopped the printing partway.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
buffer = destBuf.getVisualBuf();
return iRet;
}

/// <summary>
/// Prints one labelled line per field through TdrBufUtil.printVariable, with the given indent and
/// separator.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFraItemId]", "{0:d}", this.dwFraItemId);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
return iRet;
}

/// <summary>
/// Checks the array length and size but not null, then delegates. The buffer overload ignores the
/// bytes.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so callers cannot
/// get a size from this type.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // end of class CS_PKG_EQUIP_COMPOSE_REQ
/// <summary>
/// Response message. A signed result code, a nested DT_ITEM, a count, and a fixed 250-slot DT_ITEM
/// array of which pack and unpack use only the first dwStackableCount entries.
/// </summary>
public class SC_PKG_EQUIP_COMPOSE_RSP: tsf4g_csharp_interface
{
public int iRet;
public DT_ITEM stTargetItem;
public uint dwStackableCount;
/// <summary>
/// Always 250 elements long after construction. Loops in pack and unpack index it by
/// dwStackableCount, and load and the constructor index all 250.
/// </summary>
public DT_ITEM[] astStackableItems;
/// <summary>
/// Preallocates the target item and every one of the 250 array slots, so the unpack and load
/// methods can fill existing objects in place rather than creating them.
/// </summary>
public SC_PKG_EQUIP_COMPOSE_RSP()
{
this.stTargetItem = new  DT_ITEM();
this.astStackableItems = new DT_ITEM[250];
for (int i = 0; i < 250; ++i)
{
	this.astStackableItems[i] = new DT_ITEM();
}
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
if ((int)iRet == 0)
{
	buffer = destBuf.getBeginPtr();
	usedSize = destBuf.getUsedSize();
}
return iRet;
}

/// <summary>
/// Writes iRet, then stTargetItem through DT_ITEM.pack, then the count, then that many items. The
/// field iRet shares its name with the local status variable, and the code tells them apart with
/// this.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION < cutVer) {
	cutVer = SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION;
}
if (SC_PKG_EQUIP_COMPOSE_RSP.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = destBuf.writeInt32(this.iRet);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The nested item receives the already-clamped cutVer, so it packs under the same version as this
// message.
iRet = this.stTargetItem.pack(ref destBuf, cutVer);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = destBuf.writeUInt32(this.dwStackableCount);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The count is written before this bound check. A count of 251 therefore puts its 4 bytes in the
// buffer and then returns TDR_ERR_REFER_SURPASS_COUNT, and the outer pack does not report a used
// size.
if (250u < this.dwStackableCount)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// Writes only entries 0 to dwStackableCount-1. For example, a count of 3 packs items 0, 1 and 2,
// and slots 3 to 249 are not sent.
for (int i = 0; i < this.dwStackableCount; ++i)
{
	iRet = this.astStackableItems[i].pack(ref destBuf, cutVer);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// Mirrors pack: result code, nested item, count, then exactly count items read into the
/// preallocated slots.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION < cutVer) {
	cutVer = SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION;
}
if (SC_PKG_EQUIP_COMPOSE_RSP.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = srcBuf.readInt32(ref this.iRet);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = this.stTargetItem.unpack(ref srcBuf, cutVer);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = srcBuf.readUInt32(ref this.dwStackableCount);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// By this point dwStackableCount already holds the value read from the buffer. A value over 250
// stops the read before any array slot is touched, but the field keeps that value.
if (250u < this.dwStackableCount)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// Slots at or beyond the count keep whatever they held before. Their contents are neither cleared
// nor read.
for (int i = 0; i < this.dwStackableCount; ++i)
{
	iRet = this.astStackableItems[i].unpack(ref srcBuf, cutVer);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// After disableEndian, reads the code, the nested item through DT_ITEM.load, and the count, and
/// then loads all 250 slots regardless of dwStackableCount. This is a fixed-size layout, unlike the
/// count-driven layout that pack writes.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
srcBuf.disableEndian();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION < cutVer) {
	cutVer = SC_PKG_EQUIP_COMPOSE_RSP.CURRVERSION;
}
if (SC_PKG_EQUIP_COMPOSE_RSP.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
iRet = srcBuf.readInt32(ref this.iRet);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = this.stTargetItem.load(ref srcBuf, cutVer);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = srcBuf.readUInt32(ref this.dwStackableCount);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The loop bound is the constant 250, not the count just read. A source holding only a few items
// must still supply data for all 250 slots.
for (int i = 0; i < 250; ++i)
{
	iRet = this.astStackableItems[i].load(ref srcBuf, cutVer);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
buffer = destBuf.getVisualBuf();
return iRet;
}

/// <summary>
/// Prints the code, then a header for the nested item followed by its own fields, then the count
/// and each used array entry with its index.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTargetItem]", true);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// A negative indent is passed down unchanged. Otherwise nested output is indented one level
// deeper; for example, indent 2 prints the item's fields at 3.
if (0 > indent)
{
	iRet = this.stTargetItem.visualize(ref destBuf, indent, separator);
}
else
{
	iRet = this.stTargetItem.visualize(ref destBuf, indent + 1, separator);
}
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStackableCount]", "{0:d}", this.dwStackableCount);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The same 250 bound as pack and unpack. An out-of-range count is reported as an error after the
// count line has already been printed.
if (250u < this.dwStackableCount)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for (int i = 0; i < this.dwStackableCount; ++i)
{
	// Null slots are skipped rather than printed, so the indices in the output may jump when an
	// entry is missing.
	if (this.astStackableItems[i] == null)
	{
		continue;
	}
	// Prints the array name with index i as a header line before that element's nested fields.
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStackableItems]", i, true);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
	if (0 > indent)
	{
		iRet = this.astStackableItems[i].visualize(ref destBuf, indent, separator);
	}
	else
	{
		iRet = this.astStackableItems[i].visualize(ref destBuf, indent + 1, separator);
	}
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // end of class SC_PKG_EQUIP_COMPOSE_RSP
/// <summary>
/// Request with a zero-terminated byte string in a 256-byte array, a 16-bit command and five 32-bit
/// integers. pack and unpack use a length-prefixed string, while load reads a fixed 256-byte
/// string.
/// </summary>
public class CS_PKG_GM_REQ: tsf4g_csharp_interface
{
/// <summary>
/// Holds a C-style string. Bytes after the first zero are ignored by pack, which writes only up to
/// cstrlen and then adds its own terminator.
/// </summary>
public byte[] szAccountName;
public ushort wGmCmd;
/// <summary>
/// Always exactly 5 entries. Every loop here uses the literal 5, so resizing the array means
/// changing those loops as well.
/// </summary>
public int[] Param;
public CS_PKG_GM_REQ()
{
this.szAccountName = new byte[256];
this.Param = new int[5];
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
if ((int)iRet == 0)
{
	buffer = destBuf.getBeginPtr();
	usedSize = destBuf.getUsedSize();
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_GM_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_GM_REQ.CURRVERSION;
}
if (CS_PKG_GM_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
// Records where the 4-byte length prefix goes and reserves it. The real length is only known after
// the string is written, so it is patched in afterwards.
int cstrByteLenPos = destBuf.getUsedSize();
iRet=destBuf.reserve(4);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
{
  return iRet;
}
int cstrBeginPos = destBuf.getUsedSize();
// cstrlen counts bytes before the first zero. A value of 256 means the array holds no terminator
// at all, so it is rejected as too long.
int iM =tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szAccountName);
if (iM >= 256)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
// Writes only the iM visible bytes. The following writeUInt8(0) supplies the terminator
// explicitly, so the prefix always counts it.
iRet = destBuf.writeCString(this.szAccountName , iM);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = destBuf.writeUInt8(0);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The byte length covers the string plus its terminator. For the account "abc", 3 bytes plus 1
// gives 4, which is written back into the reserved slot at cstrByteLenPos.
int cstrByteLen = destBuf.getUsedSize() - cstrBeginPos;
iRet = destBuf.writeUInt32((uint)cstrByteLen, cstrByteLenPos);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The command and the five parameters follow the string with no padding, in the order unpack reads
// them.
iRet = destBuf.writeUInt16(this.wGmCmd);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
for (int i = 0; i < 5; ++i)
{
	iRet = destBuf.writeInt32(this.Param[i]);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// Reads the length prefix and checks it against the bytes remaining, the 256-byte array and a
/// minimum of 1. It then reads the string and requires the last byte to be the only zero.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_GM_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_GM_REQ.CURRVERSION;
}
if (CS_PKG_GM_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
uint cstrByteLen = 0;
iRet = srcBuf.readUInt32(ref cstrByteLen);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// Guards the read itself. A prefix of 40 with only 30 bytes left fails here with
// TDR_ERR_SHORT_BUF_FOR_READ before any string byte is consumed.
if (cstrByteLen > srcBuf.getLeftSize())
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
if (((int)cstrByteLen > this.szAccountName.GetLength(0)))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
// A length of 0 would leave no room for the terminator, and it would make the index cstrByteLen-1
// below negative.
if (1 > cstrByteLen)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
iRet = srcBuf.readCString(ref this.szAccountName, (int)cstrByteLen);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// The byte at position length-1 must be the terminator. For a prefix of 4, szAccountName[3] has to
// be 0.
if (this.szAccountName[cstrByteLen-1] != 0)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
// Rejects strings with an earlier embedded zero. For "ab\0c\0" with prefix 5, cstrlen is 2, so
// 2+1=3 does not equal 5, and the read fails with TDR_ERR_STR_LEN_CONFLICT.
int iVSTRLen =tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szAccountName) + 1;
if (cstrByteLen != iVSTRLen)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
iRet = srcBuf.readUInt16(ref this.wGmCmd);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
for (int i = 0; i < 5; ++i)
{
	iRet = srcBuf.readInt32(ref this.Param[i]);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
usedSize = srcBuf.getUsedSize();
return iRet;
}

/// <summary>
/// Unlike unpack, this reads no length prefix. It expects exactly 256 string bytes followed by the
/// command and parameters, and it performs no terminator checks.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
srcBuf.disableEndian();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
if(cutVer == 0 || CS_PKG_GM_REQ.CURRVERSION < cutVer) {
	cutVer = CS_PKG_GM_REQ.CURRVERSION;
}
if (CS_PKG_GM_REQ.BASEVERSION > cutVer) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
} 
// The fixed width equals the array size set in the constructor, so readCString fills the whole
// array.
int iLen = 256;
iRet = srcBuf.readCString(ref this.szAccountName, iLen);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = srcBuf.readUInt16(ref this.wGmCmd);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
for (int i = 0; i < 5; ++i)
{
	iRet = srcBuf.readInt32(ref this.Param[i]);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
buffer = destBuf.getVisualBuf();
return iRet;
}

/// <summary>
/// Prints the account name as a string, the command as a number, then the parameter array on one
/// line.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
{
tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccountName]", this.szAccountName);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGmCmd]", "{0:d}", this.wGmCmd);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
// printArray writes the array label with its count of 5. The values are then appended one by one,
// each prefixed by a space.
iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Param]", 5L);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
for (int i = 0; i < 5; ++i)
{
	iRet = destBuf.sprintf(" {0:d}", this.Param[i]);
	if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return iRet;
	}
}
// The trailing separator ends the array line, which printArray and the sprintf calls leave open.
iRet = destBuf.sprintf("{0}", separator);
if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
{
	return iRet;
}
return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
return iRet;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // end of class CS_PKG_GM_REQ
}
