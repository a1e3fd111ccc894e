/*
 * Defines two records that can be written to and read from bytes: DT_COMMON, a fixed record of
 * four 32-bit item fields and a one-byte flag, and DT_ITEM_CELL, a union whose active member is
 * picked by a selector the caller passes in, since the selector is never stored or written. The
 * byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp cutVer into
 * BASEVERSION..CURRVERSION, then write or read fields in one fixed order and stop at the first
 * error. load reads the same layout as unpack but first calls disableEndian on the read buffer.
 * visualize renders field names and values as text through TdrBufUtil.printVariable. DT_ITEM_CELL
 * passes each nested member to that member's own construct, pack, unpack, load or visualize.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	/// <summary>
	/// Fixed-layout record: dwItemId, dwItemType, dwItemNum and dwItemLv as 32-bit values, then
	/// bFlag as one byte. That is 4+4+4+4+1 = 17 bytes of field data per instance, always in this
	/// order.
	/// </summary>
	public class DT_COMMON : tsf4g_csharp_interface
	{
		/// <summary>
		/// Every field starts at zero, so a new instance packs as all-zero values without first
		/// calling construct.
		/// </summary>
		public DT_COMMON() {
		dwItemId = 0;
		dwItemType = 0;
		dwItemNum = 0;
		dwItemLv = 0;
		bFlag = 0;
			}

		/// <summary>
		/// Both version bounds are 1, so the clamp in pack, unpack and load always ends with cutVer
		/// equal to 1. For example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no work and always reports success; the constructor has already set the field
		/// defaults.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing
		/// starts. Only the first size bytes are offered to the writer.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( null == buffer ) || ( 0 == buffer.GetLength(0))|| (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			// buffer and usedSize are assigned only on success, so after a failed pack usedSize
			// keeps whatever value the caller passed in.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// The order of the writes below is the wire layout. unpack and load read the fields in
		/// exactly this order, so reordering or inserting a field here means changing both of them
		/// as well.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above CURRVERSION, means "current version". With the
			// constants at 1, a request for version 3 is serialized as version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// Each write is checked at once. On a failure, such as the buffer running out of room,
			// the method returns that error and leaves the bytes of the earlier fields already
			// written.
			iRet = destBuf.writeUInt32(this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwItemLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

				
						
			// bFlag is the last field and takes one byte, so a buffer of 16 bytes fails here after
			// the four 32-bit fields succeed.
			iRet = destBuf.writeUInt8(this.bFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when reading fails, so it reports how far the reader
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			// getUsedSize is read from the wrapper made just above, so it counts bytes from the
			// start of the first size bytes of buffer.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads straight into this instance's fields. If a read fails partway, the fields read so
		/// far already hold new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// The read order mirrors the write order in pack; each field takes the next bytes from
			// srcBuf.
			iRet = srcBuf.readUInt32(ref this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

				
						
			// The one-byte flag comes last, as in pack; a source holding only 16 bytes fails on
			// this read.
			iRet = srcBuf.readUInt8(ref this.bFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Same checks and usedSize handling as the unpack wrapper; only the buffer overload it
		/// calls differs.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian runs before the version check, so it is applied to srcBuf even when
			// the method then returns an error. It is the only step that sets load apart from
			// unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// From here the field sequence is the same as in unpack, so both read the 17-byte
			// layout written by pack.
			iRet = srcBuf.readUInt32(ref this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

				
						
			iRet = srcBuf.readUInt8(ref this.bFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// A new TdrVisualBuf is filled and its text copied into buffer whether or not an error
		/// occurred, so on failure buffer holds the lines printed before the failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints one entry per field in the same order as pack, each labelled with its name in
		/// brackets. The four 32-bit values use decimal format.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwItemId]","{0:d}", this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwItemType]","{0:d}", this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwItemNum]","{0:d}", this.dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwItemLv]","{0:d}", this.dwItemLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			// bFlag is shown as two-digit hex with a 0x prefix; for example, a flag of 10 prints
			// as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bFlag]","0x{0:x2}", this.bFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Once the length checks pass, the result is whatever the TdrReadBuf overload returns, and
		/// sizeInfo is not assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never touches srcBuf or
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

					public uint dwItemId;
					public uint dwItemType;
					public uint dwItemNum;
					public uint dwItemLv;
					public byte bFlag;
					}

	/// <summary>
	/// Union of item payloads. The selector picks the member: 1 stProperty, 2 dwHP, 3 dwDiamond, 4
	/// dwGold, 5 stHeroItem, 6 stWeaponItem, 7 stMountItem, 9 stFragmentItem, 10 dwExp, 12
	/// stPetItem, 13 stGrowthItem, 14 stCommon. No branch handles 8, 11 or any other value. The
	/// selector is neither packed nor kept, so the reader must pass the same selector the writer
	/// used.
	/// </summary>
	public class DT_ITEM_CELL
	{
		/// <summary>
		/// All nested members start as null and the scalars as zero. Packing or visualizing a
		/// nested member before construct, unpack, load or direct assignment therefore returns
		/// TDR_ERR_ARG_IS_NULL.
		/// </summary>
		public DT_ITEM_CELL() {
		stProperty = null;
		dwHP = 0;
		dwDiamond = 0;
		dwGold = 0;
		stHeroItem = null;
		stWeaponItem = null;
		stMountItem = null;
		stFragmentItem = null;
		dwExp = 0;
		stPetItem = null;
		stGrowthItem = null;
		stCommon = null;
			}
			public DT_PROP stProperty;
			public uint dwHP;
			public uint dwDiamond;
			public uint dwGold;
			public DT_HERO stHeroItem;
			public DT_WEAPON stWeaponItem;
			public DT_MOUNT stMountItem;
			public DT_MATERIAL stFragmentItem;
			public uint dwExp;
			public DT_PET stPetItem;
			public DT_GROWTH_ITEM stGrowthItem;
			public DT_COMMON stCommon;

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Prepares only the member chosen by selector. A nested member is created if null, then
		/// its own construct is called. A scalar member is reset to 0. Members not selected are
		/// left as they are, and a selector with no branch returns TDR_NO_ERROR with no change.
		/// </summary>
		public TdrError.ErrorType construct(long selector) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			
			//联合体只取其中一个选项进行构造
			if (1 == selector)
			{
				if (null == this.stProperty)
					this.stProperty = new DT_PROP();

				// If the nested construct fails, its error is returned right away. construct on
				// DT_COMMON, for instance, always succeeds.
				iRet = stProperty.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (2 == selector)
			{
				this.dwHP = 0;	
			}
			else if (3 == selector)
			{
				this.dwDiamond = 0;	
			}
			else if (4 == selector)
			{
				this.dwGold = 0;	
			}
			else if (5 == selector)
			{
				if (null == this.stHeroItem)
					this.stHeroItem = new DT_HERO();

				iRet = stHeroItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (6 == selector)
			{
				if (null == this.stWeaponItem)
					this.stWeaponItem = new DT_WEAPON();

				iRet = stWeaponItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (7 == selector)
			{
				if (null == this.stMountItem)
					this.stMountItem = new DT_MOUNT();

				iRet = stMountItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (9 == selector)
			{
				if (null == this.stFragmentItem)
					this.stFragmentItem = new DT_MATERIAL();

				iRet = stFragmentItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (10 == selector)
			{
				this.dwExp = 0;	
			}
			else if (12 == selector)
			{
				if (null == this.stPetItem)
					this.stPetItem = new DT_PET();

				iRet = stPetItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (13 == selector)
			{
				if (null == this.stGrowthItem)
					this.stGrowthItem = new DT_GROWTH_ITEM();

				iRet = stGrowthItem.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (14 == selector)
			{
				if (null == this.stCommon)
					this.stCommon = new DT_COMMON();

				iRet = stCommon.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Applies the same array checks and success-only assignment of buffer and usedSize as
		/// DT_COMMON.pack, and passes selector through unchanged.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes only the selected member, with no tag in front. Selector 4 writes just dwGold as
		/// one 32-bit value. Selector 14 writes the 17 bytes of stCommon. A selector with no branch
		/// writes nothing and still returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// The clamped cutVer is also passed to nested pack calls, so nested members see at
			// most version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			//pack联合体中的一个版本依赖成员
			if (1 == selector)
			{
				// pack never creates a missing nested member; it fails with TDR_ERR_ARG_IS_NULL
				// and writes nothing for it. unpack and load, by contrast, create a missing
				// member.
				if (null == this.stProperty)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stProperty.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (2 == selector)
			{

				// Scalar selections write the field's current value, zero unless it was set
				// through construct, unpack, load or assignment.
				iRet = destBuf.writeUInt32(this.dwHP);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (3 == selector)
			{

				iRet = destBuf.writeUInt32(this.dwDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (4 == selector)
			{

				iRet = destBuf.writeUInt32(this.dwGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (5 == selector)
			{
				if (null == this.stHeroItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stHeroItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (6 == selector)
			{
				if (null == this.stWeaponItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stWeaponItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (7 == selector)
			{
				if (null == this.stMountItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stMountItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (9 == selector)
			{
				if (null == this.stFragmentItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stFragmentItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (10 == selector)
			{

				iRet = destBuf.writeUInt32(this.dwExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (12 == selector)
			{
				if (null == this.stPetItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stPetItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (13 == selector)
			{
				if (null == this.stGrowthItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stGrowthItem.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (14 == selector)
			{
				if (null == this.stCommon)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = stCommon.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Same array checks and usedSize handling as DT_COMMON.unpack, with selector passed
		/// through.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads only the selected member, using the selector the caller supplies. The other
		/// members keep whatever values they held before, so a reused instance can still carry data
		/// from an earlier selection.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
{
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (1 == selector)
			{
				// A missing nested member is created here, so unpacking into a new DT_ITEM_CELL
				// works without calling construct first. An existing member is reused and
				// overwritten in place.
				if (null == this.stProperty)
					this.stProperty = new DT_PROP();

				iRet = stProperty.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (2 == selector)
			{

				// Scalar selections read one 32-bit value into the matching field.
				iRet = srcBuf.readUInt32(ref this.dwHP);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (3 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (4 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (5 == selector)
			{
				if (null == this.stHeroItem)
					this.stHeroItem = new DT_HERO();

				iRet = stHeroItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (6 == selector)
			{
				if (null == this.stWeaponItem)
					this.stWeaponItem = new DT_WEAPON();

				iRet = stWeaponItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (7 == selector)
			{
				if (null == this.stMountItem)
					this.stMountItem = new DT_MOUNT();

				iRet = stMountItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (9 == selector)
			{
				if (null == this.stFragmentItem)
					this.stFragmentItem = new DT_MATERIAL();

				iRet = stFragmentItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (10 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (12 == selector)
			{
				if (null == this.stPetItem)
					this.stPetItem = new DT_PET();

				iRet = stPetItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (13 == selector)
			{
				if (null == this.stGrowthItem)
					this.stGrowthItem = new DT_GROWTH_ITEM();

				iRet = stGrowthItem.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (14 == selector)
			{
				if (null == this.stCommon)
					this.stCommon = new DT_COMMON();

				// Reads stCommon in the 17-byte order that DT_COMMON.pack writes.
				iRet = stCommon.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Same wrapper steps as the unpack wrapper, but it calls the load overload.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Calls disableEndian before anything else, then follows the same selector branches as
		/// unpack, but calls each nested member's load. For selector 14 that calls DT_COMMON.load,
		/// which calls disableEndian again on the same srcBuf.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// As in unpack, a missing nested member is created before load is called on it, and
			// members not selected are left unchanged.
			if (1 == selector)
			{
				if (null == this.stProperty)
					this.stProperty = new DT_PROP();

				iRet = stProperty.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (2 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwHP);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (3 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (4 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (5 == selector)
			{
				if (null == this.stHeroItem)
					this.stHeroItem = new DT_HERO();

				iRet = stHeroItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (6 == selector)
			{
				if (null == this.stWeaponItem)
					this.stWeaponItem = new DT_WEAPON();

				iRet = stWeaponItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (7 == selector)
			{
				if (null == this.stMountItem)
					this.stMountItem = new DT_MOUNT();

				iRet = stMountItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (9 == selector)
			{
				if (null == this.stFragmentItem)
					this.stFragmentItem = new DT_MATERIAL();

				iRet = stFragmentItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (10 == selector)
			{

				iRet = srcBuf.readUInt32(ref this.dwExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (12 == selector)
			{
				if (null == this.stPetItem)
					this.stPetItem = new DT_PET();

				iRet = stPetItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (13 == selector)
			{
				if (null == this.stGrowthItem)
					this.stGrowthItem = new DT_GROWTH_ITEM();

				iRet = stGrowthItem.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (14 == selector)
			{
				if (null == this.stCommon)
					this.stCommon = new DT_COMMON();

				iRet = stCommon.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// This overload is private. It fills a new TdrVisualBuf, copies its text into buffer even
		/// after an error, and returns the error.
		/// </summary>
		private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints only the selected member. A scalar takes one line. A nested member first gets a
		/// header line with its bracketed name, then its own fields. A null nested member returns
		/// TDR_ERR_ARG_IS_NULL before anything is printed, and a selector with no branch prints
		/// nothing.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) 
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (1 == selector)
			{
				if (null == this.stProperty)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stProperty]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// A negative indent is passed to the nested member unchanged, while a zero or
				// positive indent is raised by one. For example, indent 2 prints the child's
				// fields at 3, but indent -1 stays -1.
				if (0 > indent) {
					iRet = stProperty.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stProperty.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (2 == selector)
			{

				// Scalar members print on a single decimal line with no header, at the caller's
				// indent.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwHP]","{0:d}", this.dwHP);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (3 == selector)
			{

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwDiamond]","{0:d}", this.dwDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (4 == selector)
			{

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwGold]","{0:d}", this.dwGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (5 == selector)
			{
				if (null == this.stHeroItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeroItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stHeroItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stHeroItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stWeaponItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeaponItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stWeaponItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stWeaponItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (7 == selector)
			{
				if (null == this.stMountItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMountItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stMountItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stMountItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stFragmentItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFragmentItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stFragmentItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stFragmentItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (10 == selector)
			{

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwExp]","{0:d}", this.dwExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			else if (12 == selector)
			{
				if (null == this.stPetItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPetItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stPetItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stPetItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (13 == selector)
			{
				if (null == this.stGrowthItem)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGrowthItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stGrowthItem.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stGrowthItem.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}
			else if (14 == selector)
			{
				if (null == this.stCommon)
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;

				// The stCommon header is printed before its fields, so if DT_COMMON.visualize
				// fails midway, the header and part of the fields remain in destBuf.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCommon]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent) {
					iRet = stCommon.visualize(ref destBuf, (indent), separator);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
						return iRet;
					}
				} else {

				iRet = stCommon.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				}
			}


			return iRet;
		}

	};

}
