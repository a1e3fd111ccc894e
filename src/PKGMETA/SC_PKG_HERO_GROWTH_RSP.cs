/*
 * Serializes a hero-growth reply to and from byte buffers and prints it as indented text. The
 * byte-array overloads check the buffer and delegate to stream overloads that write or read seven
 * fields in one fixed order: iRet, dwCurGold, dwCurExp, iIsFullLevel, iHeroID, the nested
 * stHeroRst item, and dwTargetSeq. load reads the same order as unpack, but first switches off
 * endian handling on the read buffer and uses the nested item's load.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	/// <summary>
	/// Fixed-layout reply with no arrays or counts, so the only checks are on the buffer and on
	/// cutVer.
	/// </summary>
	public class SC_PKG_HERO_GROWTH_RSP : tsf4g_csharp_interface
	{
		public SC_PKG_HERO_GROWTH_RSP()
		{
			// Allocated up front so every serialization path can call into stHeroRst without a
			// null check.
			stHeroRst = new DT_ITEM();
		}

		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
        /// <summary>
        /// Reports no error and changes nothing.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		/// <summary>
		/// Hidden inside methods by a local iRet that holds status codes; the field is always
		/// written and read as this.iRet.
		/// </summary>
		public int iRet;
		public uint dwCurGold;
		public uint dwCurExp;
		public int iIsFullLevel;
		public int iHeroID;
		public DT_ITEM stHeroRst;
		public uint dwTargetSeq;

		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// Rejects a null or empty array and a size beyond its length.
			if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,  size );
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				iRet = this.pack( ref destBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
			
				// Runs only when packing succeeded; on failure the caller's buffer and usedSize
				// stay as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			while( false );
			
			return iRet;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Both versions are 1, so cutVer 0 or anything above 1 becomes 1. The BASEVERSION
			// check then compares against 1.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeInt32( this.iRet );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32( this.dwCurGold );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32( this.dwCurExp );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32( this.iIsFullLevel );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32( this.iHeroID );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// The nested hero item goes between iHeroID and dwTargetSeq in the same destBuf; any
			// reordering here must be matched in unpack and load.
			iRet = this.stHeroRst.pack( ref destBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32( this.dwTargetSeq );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			
			
			return iRet;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer,  size );
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			do
			{
				
				iRet = this.unpack( ref srcBuf, cutVer );
			
				// Updated even when unpack failed, showing how many bytes were consumed before the
				// error.
				usedSize = srcBuf.getUsedSize();
				
			}
			while( false );
			
			return iRet;
		}

		/// <summary>
		/// Reads back in pack's order and overwrites fields in place. It stops at the first failed
		/// read, so earlier fields may already hold new values.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32( ref this.iRet );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwCurGold );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwCurExp );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref this.iIsFullLevel );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref this.iHeroID );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = this.stHeroRst.unpack( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwTargetSeq );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			return iRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer,  size );
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			do
			{
				
				iRet = this.load( ref srcBuf, cutVer );

				usedSize = srcBuf.getUsedSize();
				
			}
			while( false );
			
			return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Applied to the shared srcBuf before any field, including stHeroRst, is read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32( ref this.iRet );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwCurGold );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwCurExp );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref this.iIsFullLevel );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32( ref this.iHeroID );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// Uses the nested item's load, not unpack, to stay consistent with this reader.
			iRet = this.stHeroRst.load( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32( ref this.dwTargetSeq );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer,  int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			do
			{
				iRet = this.visualize( ref destBuf, indent, separator );

				// Assigned even on error, so the caller gets the partial text.
				buffer = destBuf.getVisualBuf();
				
			}
			while( false );
			
			return iRet;
			
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,  int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iRet]", "{0:d}", this.iRet );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwCurGold]", "{0:d}", this.dwCurGold );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwCurExp]", "{0:d}", this.dwCurExp );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iIsFullLevel]", "{0:d}", this.iIsFullLevel );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iHeroID]", "{0:d}", this.iHeroID );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			// Header line for the nested record; its own fields follow one indent level deeper
			// unless indent is negative.
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[stHeroRst]", true );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			if( 0 > indent )
			{
				iRet = this.stHeroRst.visualize( ref destBuf,  indent,  separator );
			}
			else
			{
				iRet = this.stHeroRst.visualize( ref destBuf,  indent + 1,  separator );	
			}

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwTargetSeq]", "{0:d}", this.dwTargetSeq );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			
			
			
			return iRet;
		}


		/// <summary>
		/// Checks only emptiness and size before deferring to the stream overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if( buffer.GetLength(0)== 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				iRet = this.getSizeInfo( srcBuf, ref sizeInfo );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
			}
			while(false);
			
			return iRet;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			
			return iRet;
			
		}
		
		
	}
}
