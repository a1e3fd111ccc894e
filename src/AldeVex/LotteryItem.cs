/*
 * Serializes two unsigned 32-bit values, dwItemID and dwItemNum, through the tsf4g_tdr_csharp
 * buffer types. Each operation has a byte-array overload that checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to a buffer overload that does the work. pack, unpack
 * and load all handle dwItemID first and dwItemNum second, so the writer and the readers must keep
 * that order. visualize prints the same fields as text, and getSizeInfo reports no size.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
    public class LotteryItem : tsf4g_csharp_interface
    {
        public LotteryItem()
        {
        }

        		/// <summary>
        		/// Record fields. Every pack, unpack and load overload handles them in the order
        		/// dwItemID, then dwItemNum.
        		/// </summary>
        		public uint dwItemID;
		public uint dwItemNum;

        /// <summary>
        /// Both versions are 1, so any cutVer passed to the methods below resolves to 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
	    /// <summary>
	    /// There is nothing to initialise, so this always reports TDR_NO_ERROR.
	    /// </summary>
	    public TdrError.ErrorType construct()
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any writing.
        /// buffer and usedSize are updated only when the inner pack succeeds, so on failure
        /// usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
		
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. Because both
			// versions are 1, 0 becomes 1 and 5 becomes 1, so the BASEVERSION check below passes
			// for every input.
			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Stops at the first failed write and returns its code. Earlier writes stay in
			// destBuf.
			iRet = destBuf.writeUInt32(dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so it reports how far the
        /// reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }		
			
        /// <summary>
        /// Reads the fields in pack's order. A failing read stops the method, and any field read
        /// before it has already been overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt32(ref dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }		

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;		
        }		
		
        /// <summary>
        /// Differs from unpack only by calling disableEndian on the reader first. The fields and
        /// their order are the same.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
            {
				cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt32(ref dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
        }

        /// <summary>
        /// Always builds into a new TdrVisualBuf and returns its text through buffer, even when
        /// visualizing fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;            
        }

        /// <summary>
        /// Prints each field as a decimal line through printVariable, in wire order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemID]", "{0:d}", dwItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", dwItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    }
}
