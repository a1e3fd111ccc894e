//文件:MountLevel.cs
//内容简介:骑乘升级属性
using tsf4g_tdr_csharp;

namespace AldeVex
{
		/// <summary>
		/// Holds one record of nine numeric fields (four signed and five unsigned 32-bit values)
		/// and moves it between objects and byte buffers through the TDR read and write buffers,
		/// plus a text dump for inspection. Each byte-array overload checks the array, wraps it in
		/// a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, which handles the
		/// fields one by one in a fixed order. That order must stay the same in pack, unpack, load
		/// and visualize, or a packed record will not read back into the same fields. load differs
		/// from unpack only in calling disableEndian on the source buffer before reading.
		/// getSizeInfo is not supported and returns an error for every input that passes its check.
		/// </summary>
		public class MountLevel : tsf4g_csharp_interface
		{
			// 骑乘ID
			public int iID;

			// 骑乘类型ID
			public int iMountID;

			// 骑乘等级
			public int iLevel;

			// 骑乘护甲值
			public int iArmor;

			// 等级升级到下一等级需要增加的经验
			public uint dwLvlUpExp;

			// 骑术经验值 影响宝石携带量
			public uint dwExpVal;

			// 升级到下一个等级需要花费的历练
			public uint dwLvlUpCostGold;

			// 骑乘被卖掉获得的历练
			public uint dwSaleGold;

			// 拆卸一颗宝石需要花费的历练
			public uint dwTakeApartcostGold;

			// Construct of MountLevel
			public MountLevel ()
			{
			}

			// BASEVERSION
			public static readonly uint BASEVERSION = 1;
			// CURRVERSION
			public static readonly uint CURRVERSION = 1;

			// Construct Function
			public TdrError.ErrorType construct ()
			{
				// Nothing is set up here, so every field keeps its default of zero and the call
				// always reports success.
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}

			// Pack function
			public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				// Rejects a null or empty array, or a size larger than the array; a smaller size
				// is allowed, so only that prefix of the array can be written.
				if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
				TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
					// buffer and usedSize are updated only on success; on any error the caller's
					// usedSize keeps whatever value it had before the call.
					buffer = destBuf.getBeginPtr ();
					usedSize = destBuf.getUsedSize ();
				}
				return iRet;
			}

			// Pack function
			public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				// Clamps the requested version: 0 means current, and anything above current is
				// lowered to it, so cutVer 0 or 7 both become 1 here.
				if (cutVer == 0 || CURRVERSION < cutVer) {
					cutVer = CURRVERSION;
				}

				// Returns this error only if BASEVERSION is greater than the clamped version; with
				// both constants at 1 the clamped value is always 1, so this does not fire.
				if (BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// 写入iID
				iRet = destBuf.writeInt32 (iID);
				// Every write is checked, and the first failure returns at once, leaving the
				// fields before it already written to destBuf and the rest missing.
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入iMountID
				iRet = destBuf.writeInt32 (iMountID);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入iLevel
				iRet = destBuf.writeInt32 (iLevel);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入iArmor
				iRet = destBuf.writeInt32 (iArmor);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入dwLvlUpExp
				iRet = destBuf.writeUInt32 (dwLvlUpExp);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入dwExpVal
				iRet = destBuf.writeUInt32 (dwExpVal);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入dwLvlUpCostGold
				iRet = destBuf.writeUInt32 (dwLvlUpCostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入dwSaleGold
				iRet = destBuf.writeUInt32 (dwSaleGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 写入dwTakeApartcostGold
				iRet = destBuf.writeUInt32 (dwTakeApartcostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// Reached only after all nine writes succeed, so iRet is TDR_NO_ERROR here.
				return iRet;
			}

			// unpack function
			public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				// Same array and size check as the pack overload.
				if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
				TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
				// Unlike pack, usedSize is set even when reading fails, so it shows how far the
				// read got before the error.
				usedSize = srcBuf.getUsedSize ();
				return iRet;
			}

			// unpack function
			public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				// Same version clamp as pack: 0 or a value above CURRVERSION becomes 1.
				if (cutVer == 0 || CURRVERSION < cutVer) {
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// 读取iID
				iRet = srcBuf.readInt32 (ref iID);
				// A failed read returns at once, so the object can be left partly updated: fields
				// before the failure hold new values and the rest keep their old ones.
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iMountID
				iRet = srcBuf.readInt32 (ref iMountID);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iLevel
				iRet = srcBuf.readInt32 (ref iLevel);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iArmor
				iRet = srcBuf.readInt32 (ref iArmor);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwLvlUpExp
				iRet = srcBuf.readUInt32 (ref dwLvlUpExp);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwExpVal
				iRet = srcBuf.readUInt32 (ref dwExpVal);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwLvlUpCostGold
				iRet = srcBuf.readUInt32 (ref dwLvlUpCostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwSaleGold
				iRet = srcBuf.readUInt32 (ref dwSaleGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwTakeApartcostGold
				iRet = srcBuf.readUInt32 (ref dwTakeApartcostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				return iRet;
			}

			// load function
			public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				// Wraps the array the same way as unpack; the difference lies in the buffer
				// overload of load.
				TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
				TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
				// As in unpack, usedSize is written whether or not loading succeeded.
				usedSize = srcBuf.getUsedSize ();
				return iRet;
			}

			// load function
			public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Called before any read, and on the caller's buffer, so it applies to every field
				// read below and to srcBuf as the caller holds it afterwards.
				srcBuf.disableEndian ();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				if (cutVer == 0 || CURRVERSION < cutVer) {
					cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer) {
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// 读取iID
				iRet = srcBuf.readInt32 (ref iID);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iMountID
				iRet = srcBuf.readInt32 (ref iMountID);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iLevel
				iRet = srcBuf.readInt32 (ref iLevel);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取iArmor
				iRet = srcBuf.readInt32 (ref iArmor);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwLvlUpExp
				iRet = srcBuf.readUInt32 (ref dwLvlUpExp);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwExpVal
				iRet = srcBuf.readUInt32 (ref dwExpVal);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwLvlUpCostGold
				iRet = srcBuf.readUInt32 (ref dwLvlUpCostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwSaleGold
				iRet = srcBuf.readUInt32 (ref dwSaleGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// 读取dwTakeApartcostGold
				iRet = srcBuf.readUInt32 (ref dwTakeApartcostGold);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				return iRet;
			}

			// visualize function
			public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
			{
				TdrVisualBuf destBuf = new TdrVisualBuf ();
				TdrError.ErrorType iRet = visualize (ref destBuf,indent,separator);
				// The string is replaced even when visualize failed, so on error it holds whatever
				// text was produced before the failing field.
				buffer = destBuf.getVisualBuf ();
				return iRet;
			}

			// visualize function
			public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				//输出iID
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[]{iID});
				// Each field is printed with its name in brackets and the format "{0:d}", in the
				// same order as pack; a failed print stops the dump at that field.
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出iMountID
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountID]", "{0:d}", new object[]{iMountID});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出iLevel
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[]{iLevel});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出iArmor
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArmor]", "{0:d}", new object[]{iArmor});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出dwLvlUpExp
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLvlUpExp]", "{0:d}", new object[]{dwLvlUpExp});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出dwExpVal
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExpVal]", "{0:d}", new object[]{dwExpVal});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出dwLvlUpCostGold
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLvlUpCostGold]", "{0:d}", new object[]{dwLvlUpCostGold});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出dwSaleGold
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSaleGold]", "{0:d}", new object[]{dwSaleGold});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				//输出dwTakeApartcostGold
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTakeApartcostGold]", "{0:d}", new object[]{dwTakeApartcostGold});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				return iRet;
			}

			// getSizeInfo function
			public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
			{
				// Only the array length and size are checked before wrapping the buffer; any
				// result then comes from the buffer overload below.
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
				TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
				return iRet;
			}

			//getSizeInfo function
			public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so
				// callers must treat this record as having no size information.
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
}
