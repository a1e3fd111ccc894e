/*
 * Three message types turn a fixed set of Int32 fields into TDR byte buffers, read them back, and
 * render them as text. Each type has paired entry points. A byte-array overload checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. That overload
 * normalizes cutVer, then writes or reads the fields one at a time in declaration order and stops
 * at the first error. Only position identifies a field, so pack, unpack and load must all follow
 * the same order, and load differs from unpack only by calling disableEndian on the reader first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
/// <summary>
/// Carries iRet and iDayLeft, which are written and read in that order with no tag or length prefix
/// between them.
/// </summary>
public class SC_PKG_BUY_MONTHLY_DIAMOND_RSP: tsf4g_csharp_interface
{
	public SC_PKG_BUY_MONTHLY_DIAMOND_RSP()
	{
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the accepted cutVer, and both are 1 here.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// There is nothing to initialize: the fields keep their default of zero and the call returns
	/// TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		return terrno;
	}

		
	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER when buffer is null or empty, or when size exceeds
	/// its length, so the writer is never given a size larger than the array. On success buffer is
	/// reassigned from the writer's begin pointer and usedSize is set from the writer. On any error
	/// both ref arguments stay as the caller passed them.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
		TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terrno;
	}
	
		
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			// A cutVer of 0 means "current", and any value above CURRVERSION is lowered to it, for
			// example 0 becomes 1, 5 becomes 1, and 1 stays 1.
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// iRet goes out before iDayLeft, and both read paths expect that order. If this write
		// fails, iDayLeft is not attempted and the error is returned as is.
		terrno = destBuf.writeInt32(this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = destBuf.writeInt32(this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}

	

		
	/// <summary>
	/// Applies the same buffer checks as pack. Unlike pack, it assigns usedSize after the read
	/// whether or not the read succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// If reading iDayLeft fails after this succeeds, iRet already holds the new value, so the
		// object can be left partly updated after an error.
		terrno = srcBuf.readInt32(ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	/// <summary>
	/// Validates and wraps the array exactly as unpack does, then defers to the reader overload of
	/// load, and sets usedSize whatever the result.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian runs before the version check, so it is applied to srcBuf even when the
		// call goes on to return an error.
		srcBuf.disableEndian();

		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		terrno = srcBuf.readInt32(ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	/// <summary>
	/// Starts from a fresh TdrVisualBuf and copies its text into buffer even when printing fails
	/// partway. In that case buffer holds only the fields printed before the error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
      	buffer = destBuf.getVisualBuf();

		return terrno;
	}
	
	
	/// <summary>
	/// Each field is printed as its bracketed name and its value in decimal ("{0:d}"), with indent
	/// and separator passed straight to printVariable.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDayLeft]", "{0:d}", this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		return terrno;
	}

		
	/// <summary>
	/// Checks only the array length and size before deferring, and the reader overload it calls
	/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. sizeInfo is never written on any path.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return terrno;
	}
	
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns the not-set error unconditionally, without touching srcBuf or sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
	
	/// <summary>
	/// These are public fields that callers set directly before pack, and that unpack and load
	/// overwrite in place.
	/// </summary>
	public System.Int32 iRet;
	public System.Int32 iDayLeft;
	
}

/// <summary>
/// Carries iDayLeft, iHasGetAward and iIsVip as three consecutive Int32 values in that order.
/// </summary>
public class SC_PKG_GET_MONTHLY_DIAMOND_NTF: tsf4g_csharp_interface
{
	public SC_PKG_GET_MONTHLY_DIAMOND_NTF()
	{
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		return terrno;
	}

		
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
		// The writer is built over the caller's array, and only a successful pack passes its begin
		// pointer and used size back out.
		TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terrno;
	}
	
		
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Writes in the order iDayLeft, iHasGetAward, iIsVip, which defines the layout. Reordering
		// these writes without reordering the reads in unpack and load would swap values on
		// decode.
		terrno = destBuf.writeInt32(this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = destBuf.writeInt32(this.iHasGetAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = destBuf.writeInt32(this.iIsVip);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}

	

		
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		// usedSize is taken from the reader even after a failed read, so it reflects how far
		// reading got rather than a complete message.
		TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// An error on a later field leaves earlier fields already replaced. For example, if
		// reading iHasGetAward fails, iDayLeft keeps the new value and iIsVip keeps its old one.
		terrno = srcBuf.readInt32(ref this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iHasGetAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iIsVip);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Apart from this disableEndian call, the version handling and read sequence match unpack
		// line for line.
		srcBuf.disableEndian();

		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		terrno = srcBuf.readInt32(ref this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iHasGetAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		terrno = srcBuf.readInt32(ref this.iIsVip);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
      	buffer = destBuf.getVisualBuf();

		return terrno;
	}
	
	
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// Fields print in the same order as the layout, which makes the text easy to line up
		// against a raw buffer.
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDayLeft]", "{0:d}", this.iDayLeft);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHasGetAward]", "{0:d}", this.iHasGetAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsVip]", "{0:d}", this.iIsVip);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		return terrno;
	}

		
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return terrno;
	}
	
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
	
	public System.Int32 iDayLeft;
	public System.Int32 iHasGetAward;
	public System.Int32 iIsVip;
	
}

/// <summary>
/// Holds one Int32, iPad, which is the entire payload of this request.
/// </summary>
public class CS_PKG_DAILY_SIGN_REQ: tsf4g_csharp_interface
{
	public CS_PKG_DAILY_SIGN_REQ()
	{
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		return terrno;
	}

		
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
		TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terrno;
	}
	
		
	/// <summary>
	/// With both version constants at 1, the normalization below turns any cutVer into 1 before
	/// iPad is written.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// iPad is written even if the caller never assigned it, and in that case it goes out as 0.
		terrno = destBuf.writeInt32(this.iPad);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}

	

		
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// This is the only read, so on success the whole message has been consumed, and on failure
		// iPad is the only field involved.
		terrno = srcBuf.readInt32(ref this.iPad);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terrno;
	}

	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The same disableEndian step as in the other load methods, applied before any read of
		// iPad.
		srcBuf.disableEndian();

		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		// 保证cutVer的合法性
		if( 0 == cutVer ||
			CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		terrno = srcBuf.readInt32(ref this.iPad);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
		}

		
		return terrno;
	}
	
	
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
      	buffer = destBuf.getVisualBuf();

		return terrno;
	}
	
	
	/// <summary>
	/// Prints only iPad, so a failure here returns at once with nothing else to format.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPad]", "{0:d}", this.iPad);
        if (TdrError.ErrorType.TDR_NO_ERROR != terrno) 
        {
			return terrno;
        }

		return terrno;
	}

		
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return terrno;
	}
	
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
	
	/// <summary>
	/// iPad is 0 on a new instance, and construct leaves it unchanged.
	/// </summary>
	public System.Int32 iPad;
	
}






}
