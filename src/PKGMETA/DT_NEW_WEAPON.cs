/*
 * Keeps a six-field record and translates it to a byte stream, from a byte stream, or to readable
 * text, through the tsf4g_tdr_csharp buffer types. The overloads that take byte[] check the array,
 * wrap it, and call the buffer-based overload of the same name. That overload fixes up the
 * version, then handles the fields one by one in a single order that pack, unpack and load all
 * share, since the stream identifies fields only by position. A failing call returns its error
 * immediately, skipping the fields after it. Asking for size info always returns an error.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;
	
	public class DT_NEW_WEAPON : tsf4g_csharp_interface
	{
		/// <summary>
		/// The serializers and visualize process these fields in declaration order, with the two
		/// skilList items placed after bSkillNum.
		/// </summary>
		public uint dwSeq;
		public uint dwId;
		public int iLevel;
		public byte bSkillNum;
		/// <summary>
		/// Created with exactly two slots. Every loop below accesses indexes 0 and 1 without
		/// checking the length, so replacing it with a shorter array leads to
		/// IndexOutOfRangeException.
		/// </summary>
		public uint[] skilList;
		public uint dwExp;
		
		/// <summary>
		/// Both equal 1, so after clamping every cutVer is 1 and BASEVERSION &gt; cutVer is never
		/// true while these values stay as they are.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public DT_NEW_WEAPON()
		{
			skilList = new uint[2];
		
		}
		
		/// <summary>
		/// Performs no initialization and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		
		}
		
		/**
		*@brief pack a structure instance into a network stream
		*@param[in/out] buffer the stream buffer
		*@param cutVer 写入的版本号
		*@return error code
		*@retval 0 成功
		*/
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Invalid input is rejected before a TdrWriteBuf exists: a null array, a zero-length
			// array, or a size greater than the array length.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	        
	        TdrWriteBuf hsbuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.pack(ref hsbuf, cutVer);
			// The caller sees the buffer and usedSize updated only on success; on failure usedSize
			// is left as passed in.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
			    buffer = hsbuf.getBeginPtr();
			    usedSize = hsbuf.getUsedSize();
			}
			
			return iRet;
		}
		
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 7 becomes 1, and cutVer 1 is kept. No later step branches on
			// cutVer.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// Per the method names, the layout is 4+4+4+1+2×4+4 = 25 bytes. A failed write returns
			// at once, leaving the later fields out of the stream.
			iRet = destBuf.writeUInt32(dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeInt32(iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeUInt8(bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			// Loops a fixed two times, independent of bSkillNum, to match the two reads in unpack
			// and load.
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = destBuf.writeUInt32(skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = destBuf.writeUInt32(dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		
		/**
		*@brief unpack a structure instance from a network stream
		*@param[in] buffer 输入的stream buffer
		*@param[in] cutVer 实际的版本号
		*@return error code
		*retval 0  成功
		*/
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.unpack(ref hsbuf, cutVer);
			
			// Filled in on both success and failure, giving the read buffer's position when the
			// inner unpack returned.
			usedSize = hsbuf.getUsedSize();
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Identical clamp to pack. Only one layout is read, so the bytes must come from a pack
			// of this same structure.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// Fields are overwritten as they are read, so an error midway leaves earlier fields
			// updated and later ones unchanged.
			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt8(ref bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			// Two items are read no matter what bSkillNum says.
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = srcBuf.readUInt32(ref skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		
		
		/**
		*@brief load a structure instance from a network stream
		*@param[in/out] buffer the stream buffer
		*@param cutVer 读取的版本号
		*@return error code
		*@retval 0 成功
		*/
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.load(ref hsbuf, cutVer);
			
			usedSize = hsbuf.getUsedSize();
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Runs on the caller's buffer before the version check, and the setting is not
			// reverted on any return path. The rest of the method reads the same fields in the
			// same order as unpack.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt8(ref bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = srcBuf.readUInt32(ref skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		

		
		/**
		* @brief print the information of the specified instance of meta into a string buffer
		* @param[out] buffer the string buffer
		* @param[in] indent indent symbol number, usually it's 0 when called by user
		* @param[in] separator separator for each element, usually it;s ',' or ';'
		* @return error code
		*/
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
			TdrVisualBuf hsbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref hsbuf, indent, separator);
			// Set even after a failed visualize, giving whatever text was produced before the
			// error.
			buffer = hsbuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
		
		
			// Fields are printed in stream order, each with the caller's indent and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			// Shown as 0x plus two hex digits, so 16 prints as 0x10; all other fields are decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillNum]", "0x{0:x2}", bSkillNum);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
	
			// Writes the header for the fixed two-item array. Each item then follows after a
			// space, and a single separator ends the list; for example, items 4 and 8 with ',' add
			// " 4 8,".
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[skilList]", 2);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    for( int i2=0; i2 < 2; i2++ )
		    {
		    
		        iRet = destBuf.sprintf(" {0:d}", skilList[i2]);
		        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }
		    
		
				
		    iRet = destBuf.sprintf("{0}", separator);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
		        return iRet;
		    }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
	
				
			return iRet;
		}
		
		
		/**
		*@brief Get size information fromthe stream buffer
		*@param buffer the stream buffer
		*@param[out] sizeinfo the size information
		*@return error code
		*/
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Once the array passes this check, the overload below returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, so sizeInfo stays as the caller passed it.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.getSizeInfo(hsbuf, ref sizeInfo);
			return iRet;
		}
	
		
		/**
		*@brief Get size information fromthe stream buffer
		*@param[in] srcBuf the stream buffer
		*@param[out] sizeinfo the size information
		*@return error code
		*/
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Ignores both arguments and always reports that size info is not set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
