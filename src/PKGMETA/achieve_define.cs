/*
 * Defines four record types that carry achievement and task data, and converts each one to and
 * from byte buffers and readable text. Every byte[] overload checks the array and size, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name that takes
 * that buffer. The buffer overloads first settle the version, then write or read the fields in
 * declaration order. Each one stops at the first non-success error code and returns it. visualize
 * prints each field through TdrBufUtil, and getSizeInfo never reports a size.
 */
namespace PKGMETA{
	/// <summary>
	/// Two-field record: a signed 32-bit kill type followed by an unsigned 32-bit count. pack,
	/// unpack and load all handle the fields in that order.
	/// </summary>
	public class DT_FIGHT_KILL_COLLECT:tsf4g_csharp_interface
	{
		public int	iAchieveTinyType;		//击杀对象类型《 enum ACHIEVE_KILL_TYPE;
		public uint	dwParaNum;		//击杀的数量（根据击杀的不同对象而表示的不同含义）
		public DT_FIGHT_KILL_COLLECT ()
		{
		}
		/// <summary>
		/// Both versions are 1, so every cutVer passed in is clamped to 1 before any field is
		/// touched.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Leaves both fields at their C# defaults (zero) and always reports success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terrno;
		}

		/// <summary>
		/// Callers must pass size no larger than the array. An 8-byte array with size 10 is
		/// rejected before any write, and so is an empty or null array.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			// On failure this returns at once, so buffer and usedSize keep the values the caller
			// passed in.
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// Only reached on success: buffer is replaced by the write buffer's start array, and
			// usedSize gets the number of bytes the write buffer reports as used.
			buffer=destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Clamping example: cutVer 0 or 7 becomes 1, and 1 stays 1, so the record is always
			// packed at the current version.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// With BASEVERSION and CURRVERSION both 1, the clamped value is never below the base,
			// so this branch returns only if those constants change.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The write order here fixes the byte layout, and unpack and load read it back in the
			// same order. Reordering these writes breaks round-tripping.
			terrno = destBuf.writeInt32(this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = destBuf.writeUInt32(this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		/// <summary>
		/// Unlike pack, usedSize is set after the inner call even when that call fails. It then
		/// shows how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
			// usedSize comes from the read buffer's own count, not from the size argument.
			usedSize = srcBuf.getUsedSize();
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// If the first read succeeds and the second fails, iAchieveTinyType has already been
			// overwritten, so the object is left half-updated.
			terrno = srcBuf.readInt32(ref this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		/// <summary>
		/// Same checks and hand-off as unpack. The only difference lies in the buffer overload it
		/// calls.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terrno;
		}

		/// <summary>
		/// Reads the same fields in the same order as unpack. The one difference is that it first
		/// calls disableEndian on the buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			// This runs before any read and changes the state of the caller's buffer object, so
			// later reads through that same buffer are affected too.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terrno = srcBuf.readInt32(ref this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf for each call. The text is copied into buffer even when
		/// printing fails partway, so a partial dump can come back with an error code.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Field names are printed in brackets with decimal formatting. If the first print
			// fails, the second field is not printed.
			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAchieveTinyType]", "{0:d}", this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParaNum]", "{0:d}", this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			return terrno;
		}



		/// <summary>
		/// There is no null test here as there is in pack, so buffer must not be null. The
		/// validated buffer is passed on only to an overload that does not read it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);


			return terrno;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the caller's
		/// value is left as it was.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Declares the same two fields with the same types as DT_FIGHT_KILL_COLLECT, and its pack and
	/// unpack code is the same. Equal field values therefore give the same byte sequence in either
	/// type.
	/// </summary>
	public class DT_STORE:tsf4g_csharp_interface
	{
		public int	iAchieveTinyType;		//击杀对象类型《 enum ACHIEVE_KILL_TYPE;
		public uint	dwParaNum;		//击杀的数量（根据击杀的不同对象而表示的不同含义）
		public DT_STORE ()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terrno;
		}

		/// <summary>
		/// Buffer rules match the other records: null, empty, or size larger than the array returns
		/// TDR_ERR_INVALID_BUFFER_PARAMETER.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			buffer=destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return terrno;
		}

		/// <summary>
		/// After clamping, cutVer plays no further part in which fields are written, because every
		/// field belongs to version 1.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Wire order is the signed type first, then the unsigned count. Swapping these would
			// misread data packed by DT_FIGHT_KILL_COLLECT.
			terrno = destBuf.writeInt32(this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = destBuf.writeUInt32(this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		/// <summary>
		/// usedSize is assigned whatever the inner result, so callers should check the returned
		/// code before trusting it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// A failed first read returns before dwParaNum is touched, and dwParaNum then keeps
			// its earlier value.
			terrno = srcBuf.readInt32(ref this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terrno;
		}

		/// <summary>
		/// Follows unpack step by step except for the disableEndian call. A buffer read through
		/// load should be read the same way here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			// Called on the caller's buffer before the version check, so even a version failure
			// leaves the buffer's setting changed.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terrno = srcBuf.readInt32(ref this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return terrno;
		}

		/// <summary>
		/// Output order follows declaration order. The same field labels as DT_FIGHT_KILL_COLLECT
		/// are used, so the two types' dumps look alike.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAchieveTinyType]", "{0:d}", this.iAchieveTinyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParaNum]", "{0:d}", this.dwParaNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			return terrno;
		}



		/// <summary>
		/// Checks only the array and size before wrapping the array. The result is always the error
		/// from the buffer overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);


			return terrno;
		}

		/// <summary>
		/// Size information is not supported for this record. The constant error is returned
		/// without reading the buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Fixed-length record: exactly five unsigned values from ParamList followed by dwTimestamp,
	/// six unsigned 32-bit fields in all.
	/// </summary>
	public class DT_TASK_RECORD:tsf4g_csharp_interface
	{
		/// <summary>
		/// Every code path indexes positions 0 to 4 by a hard-coded 5. If this field is set to an
		/// array shorter than five, pack, unpack, load or visualize throws
		/// IndexOutOfRangeException. Elements past index 4 are never written or read.
		/// </summary>
		public uint[]	ParamList;
		public uint	dwTimestamp;		//以一天游戏刷新时间为准
		public DT_TASK_RECORD ()
		{
			// Allocating five elements here lets unpack and load read straight into ParamList[i]
			// without a null or length check.
			this.ParamList = new uint[5];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			buffer=destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Writes ParamList[0] through ParamList[4] in index order. An error on, say, index 2
			// stops packing, and indexes 3 and 4 and the timestamp are not written.
			for (int i=0; i < 5; i++)
			{
				terrno = destBuf.writeUInt32(this.ParamList[i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
					return terrno;
				}

			}
			// The timestamp goes after all five list values, so it always follows the list on the
			// wire.
			terrno = destBuf.writeUInt32(this.dwTimestamp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads into the existing array in place. A failure at index k leaves elements before
			// k updated and the rest, plus dwTimestamp, unchanged.
			for (int i=0; i < 5; i++)
			{
				// Passing the array element by ref lets the read buffer store straight into
				// ParamList without a temporary.
				terrno = srcBuf.readUInt32(ref this.ParamList[i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
					return terrno;
				}

			}
			terrno = srcBuf.readUInt32(ref this.dwTimestamp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Same five-then-timestamp layout as unpack. After disableEndian, this loop and the
			// timestamp read run exactly as in unpack.
			for (int i=0; i < 5; i++)
			{
				terrno = srcBuf.readUInt32(ref this.ParamList[i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
					return terrno;
				}

			}
			terrno = srcBuf.readUInt32(ref this.dwTimestamp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// printArray writes the array header with a count of 5. The values themselves are
			// added by the loop that follows.
			terrno = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", (long)(5));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			for (int i=0; i < 5; i++)
			{
				// Each value is written with a leading space. For ParamList {1, 2, 3, 4, 5} the
				// loop adds " 1 2 3 4 5" after the header.
				terrno = destBuf.sprintf(" {0:d}", this.ParamList[i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}
			}
			// The separator character closes the array line before dwTimestamp is printed through
			// printVariable.
			terrno = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}
			// The timestamp is printed in decimal, whatever unit it holds.
			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimestamp]", "{0:d}", this.dwTimestamp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			return terrno;
		}



		/// <summary>
		/// Same precondition as the other records: buffer must be non-null and size no larger than
		/// its length.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);


			return terrno;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. Callers get no length, even though this
		/// record's field layout is fixed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Pairs a one-byte type code with an unsigned 32-bit value. On the wire the single byte comes
	/// first, then the value.
	/// </summary>
	public class DT_TASK_PARA:tsf4g_csharp_interface
	{
		public byte	bType;		//参数类型（对应枚举XXX_PARA_TYPE）
		public uint	dwValue;		//参数值
		public DT_TASK_PARA ()
		{
		}
		/// <summary>
		/// The version constants again clamp every cutVer to 1, so the layout below is the only one
		/// produced or accepted.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			buffer=destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// bType is written as one unsigned byte, so its full range 0 to 255 round-trips
			// unchanged.
			terrno = destBuf.writeUInt8(this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = destBuf.writeUInt32(this.dwValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The byte is read before dwValue. If the buffer ends after the first byte, bType is
			// updated and dwValue keeps its old value.
			terrno = srcBuf.readUInt8(ref this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Same read order as unpack, run after disableEndian has been called on the buffer.
			terrno = srcBuf.readUInt8(ref this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			terrno = srcBuf.readUInt32(ref this.dwValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno) {
				return terrno;
			}

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return terrno;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// bType is printed as two-digit lowercase hex with a 0x prefix, so a value of 10 shows
			// as 0x0a. dwValue is printed in decimal.
			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwValue]", "{0:d}", this.dwValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terrno){
				return terrno;
			}


			return terrno;
		}



		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);


			return terrno;
		}

		/// <summary>
		/// Returns the not-set error without reading srcBuf or writing sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
