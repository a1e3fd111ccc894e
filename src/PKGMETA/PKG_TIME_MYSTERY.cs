/*
 * Serializes two messages: CS_PKG_TIME_MYSTERY_FRESH_REQ, which carries one int, and
 * SC_PKG_TIME_MYSTERY_FRESH_RSP, which carries a result code, two unsigned balances and a nested
 * DT_TIME_SHOP_INFO. In both classes the byte[] overloads check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads clamp cutVer to
 * 1 and read or write the fields in declaration order. The response hands its nested struct to
 * DT_TIME_SHOP_INFO's own pack, unpack, load and visualize, passing the same buffer and version.
 * The two classes share no state.
 */
using System;

namespace PKGMETA
{
	/// <summary>
	/// A request payload of one signed 32-bit value; the empty constructor and construct leave iNum
	/// at 0 until a caller sets it.
	/// </summary>
	public class CS_PKG_TIME_MYSTERY_FRESH_REQ : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version bounds are 1, so the clamp in pack, unpack and load turns every accepted
		/// cutVer into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iNum;
		public CS_PKG_TIME_MYSTERY_FRESH_REQ()
		{
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			// Rejects a null or zero-length array, or a size larger than the array, before
			// anything is written.
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize change only when packing succeeds; with iNum as the only
				// field, a successful pack reports 4 bytes used.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above 1 is clamped to 1; since BASEVERSION is also 1, the check
			// below rejects nothing once the clamp has run.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32((Int32)iNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported even when the read fails, showing how many bytes were read.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			// Endian handling is switched off on srcBuf first; after that, load reads the same
			// single field as unpack.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref string buffer,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Prints iNum in decimal under the label [iNum], using the caller's indent and
			// separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						byte[] buffer,
						int size,
						ref UInt32 sizeInfo)
		{
			// The array is wrapped only to pass the length checks; the overload below reports
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input.
			if(0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						ref UInt32 sizeInfo)
		{
			// sizeInfo is not written; every call reports that no size info is set.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// Response payload; stTimeMysteryInfo is created together with the object, so pack, unpack,
	/// load and visualize can call into it directly.
	/// </summary>
	public class SC_PKG_TIME_MYSTERY_FRESH_RSP : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// This wire field has the same name as the local status variable in every method, so
		/// methods reach the field as this.iRet; a bare iRet inside them means the library status.
		/// </summary>
		public int iRet;
		public uint dwCurGold;
		public uint dwCurDiamond;
		/// <summary>
		/// The nested struct is serialized after the three scalars by calling its own methods with
		/// the same buffer and cutVer.
		/// </summary>
		public DT_TIME_SHOP_INFO stTimeMysteryInfo = new DT_TIME_SHOP_INFO();
		public SC_PKG_TIME_MYSTERY_FRESH_RSP()
		{
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The result is copied back only on success; otherwise the caller's buffer and
				// usedSize are left as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// this.iRet is the field being sent; the status of the write goes into the local iRet,
			// so packing does not alter the field.
			iRet = destBuf.writeInt32((Int32)this.iRet);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)dwCurGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)dwCurDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The nested struct writes itself into the same destBuf with the clamped cutVer, so
			// its bytes follow directly after the 12 bytes of the three scalars.
			iRet = stTimeMysteryInfo.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how many bytes were read before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The value goes into the field this.iRet and the read status into the local. If a
			// later read fails, fields read up to then keep their new values.
			iRet = srcBuf.readInt32(ref this.iRet);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCurGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// stTimeMysteryInfo is unpacked in place into the existing object, continuing from
			// where dwCurDiamond ended.
			iRet = stTimeMysteryInfo.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			// load switches endian handling off before reading, and it calls load rather than
			// unpack on the nested struct.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iRet);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCurGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The nested struct is read with its own load, so it follows load's rules rather than
			// unpack's.
			iRet = stTimeMysteryInfo.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref string buffer,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// This prints the field this.iRet, not the local status, which is TDR_NO_ERROR at this
			// point.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            // A header line labelled [stTimeMysteryInfo] is printed before the nested struct's own
            // fields.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTimeMysteryInfo]", true);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }

            // A negative indent is forwarded unchanged; otherwise the nested fields are printed
            // one level deeper, so indent 0 becomes 1.
            if(0 > indent)
            {
                iRet = stTimeMysteryInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stTimeMysteryInfo.visualize(ref destBuf, indent+1, separator);
            }
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }





			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						byte[] buffer,
						int size,
						ref UInt32 sizeInfo)
		{
			// The array is wrapped only to pass the length checks; the result then comes from the
			// overload below.
			if(0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						ref UInt32 sizeInfo)
		{
			// sizeInfo is not written; every call reports that no size info is set.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
