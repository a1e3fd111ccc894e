/*
 * Holds nine zero-terminated byte strings and one 64-bit value, and moves them between these
 * public fields and byte buffers through the tsf4g TDR classes. pack writes each string as a
 * 4-byte length slot, then its bytes and a terminator, and fills in the slot afterwards; llExpire
 * follows last. unpack reads that same layout and checks each declared length against the unread
 * bytes, the field's array and the string's own terminator. load reads a different layout:
 * fixed-width strings with no length slots, after calling disableEndian on the read buffer. Each
 * overload taking an array or string builds a TDR buffer object and delegates to the overload
 * taking that object.
 */
namespace PKGMETA{
	/// <summary>
	/// All state lives in the public fields below. pack and visualize only read them, while unpack
	/// and load write into them field by field, so a read that fails partway leaves the earlier
	/// fields already replaced.
	/// </summary>
	public class DT_WX_LOGIN_VERIFY : tsf4g_csharp_interface
 	{ 
		/// <summary>
		/// Each array holds a zero-terminated string. Its length, fixed in the constructor, is the
		/// capacity that pack and unpack enforce for that field.
		/// </summary>
		public byte[] szAppid;
		public byte[] szOpenid;
		public byte[] szAccessToken;
		public byte[] szAppkey;
		public byte[] szOpenkey;
		public byte[] szPf;
		public byte[] szPfkey;
		public byte[] szPaytoken;
		public byte[] szUserip;
		/// <summary>
		/// Carried after all nine strings as a plain signed 64-bit value, with no length slot in
		/// either layout.
		/// </summary>
		public long llExpire;
		/// <summary>
		/// The array sizes set here are the codec's limits. pack rejects a string whose cstrlen is
		/// 256 or more (18 or more for szUserip), and unpack rejects a declared length larger than
		/// the array.
		/// </summary>
		public DT_WX_LOGIN_VERIFY()
		{
			szAppid = new byte[256]; 
			szOpenid = new byte[256]; 
			szAccessToken = new byte[256]; 
			szAppkey = new byte[256]; 
			szOpenkey = new byte[256]; 
			szPf = new byte[256]; 
			szPfkey = new byte[256]; 
			szPaytoken = new byte[256]; 
			// The one narrower field: 18 bytes, so at most 17 text bytes plus the terminator fit.
			szUserip = new byte[18]; 
		}
		/// <summary>
		/// Both are 1, so the cut-version step in pack, unpack and load always settles on 1. A
		/// cutVer of 0 becomes 1, 7 becomes 1, and 1 stays 1, so the too-small branch cannot be
		/// taken while the two constants are equal.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// Does no work and always reports success; the initial field values come from the
		/// constructor instead.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType 		iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		 // binary pack bufs to mem ,version select a lower version to compat.default use highest version
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer) 
		{
			// Rejects a null or empty array, or a size larger than the array. The write buffer is
			// then given size, not the array length, as its extent.
			if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Runs only on success, so a failed pack leaves usedSize exactly as the caller
				// passed it.
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}
			return iRet;
		}
		
		 // binary pack bufs to mem ,version select a lower version to compat.default use highest version
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType 		iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// An out-of-range request falls back to the current version rather than failing.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (DT_WX_LOGIN_VERIFY.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Records where this field's length slot starts and reserves 4 bytes for it. The slot
			// is filled only after the string is written, because the stored count includes the
			// terminator appended below.
			int usedSizeByApp= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszAppid= destBuf.getUsedSize();
			int szAppidByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid);
			// A count of 256 would leave no room for the terminator within the 256-byte limit that
			// unpack checks against. It is refused before any string bytes go out, although the
			// 4-byte slot has already been reserved.
			if (szAppidByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes only the counted bytes. The zero terminator is appended separately below, so
			// bytes in the array beyond the count are not sent.
			iRet = destBuf.writeCString(szAppid,  szAppidByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szAppidTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szAppidTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszAppid= destBuf.getUsedSize();
			// The count covers the string bytes plus the terminator but not the slot itself, which
			// is the value unpack reads back. Example: a cstrlen of 3 writes 3 bytes and a
			// terminator, stores 4 in the slot, and the field occupies 8 bytes in all.
			int appByteCountszAppid = usedSizeAfterszAppid- usedSizeBeforeszAppid;
			// The second argument is the slot position saved before reserve, so the length lands
			// in front of the string it describes.
			iRet = destBuf.writeUInt32((uint)appByteCountszAppid,  usedSizeByApp);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// Repeats the same sequence of reserving a slot, checking the length, writing the
			// string and terminator, and back-filling the slot; only the field changes.
			int usedSizeByszOpenid= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszOpenid= destBuf.getUsedSize();
			int szOpenidByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
			if (szOpenidByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenid,  szOpenidByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szOpenidTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szOpenidTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszOpenid= destBuf.getUsedSize();
			int appByteCountszOpenid = usedSizeAfterszOpenid- usedSizeBeforeszOpenid;
			iRet = destBuf.writeUInt32((uint)appByteCountszOpenid,  usedSizeByszOpenid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszAccessToken= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszAccessToken= destBuf.getUsedSize();
			int szAccessTokenByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAccessToken);
			if (szAccessTokenByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAccessToken,  szAccessTokenByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szAccessTokenTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szAccessTokenTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszAccessToken= destBuf.getUsedSize();
			int appByteCountszAccessToken = usedSizeAfterszAccessToken- usedSizeBeforeszAccessToken;
			iRet = destBuf.writeUInt32((uint)appByteCountszAccessToken,  usedSizeByszAccessToken);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszAppkey= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszAppkey= destBuf.getUsedSize();
			int szAppkeyByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey);
			if (szAppkeyByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAppkey,  szAppkeyByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szAppkeyTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szAppkeyTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszAppkey= destBuf.getUsedSize();
			int appByteCountszAppkey = usedSizeAfterszAppkey- usedSizeBeforeszAppkey;
			iRet = destBuf.writeUInt32((uint)appByteCountszAppkey,  usedSizeByszAppkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszOpenkey= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszOpenkey= destBuf.getUsedSize();
			int szOpenkeyByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey);
			if (szOpenkeyByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenkey,  szOpenkeyByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szOpenkeyTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szOpenkeyTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszOpenkey= destBuf.getUsedSize();
			int appByteCountszOpenkey = usedSizeAfterszOpenkey- usedSizeBeforeszOpenkey;
			iRet = destBuf.writeUInt32((uint)appByteCountszOpenkey,  usedSizeByszOpenkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszPf= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszPf= destBuf.getUsedSize();
			int szPfByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf);
			if (szPfByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPf,  szPfByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szPfTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szPfTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszPf= destBuf.getUsedSize();
			int appByteCountszPf = usedSizeAfterszPf- usedSizeBeforeszPf;
			iRet = destBuf.writeUInt32((uint)appByteCountszPf,  usedSizeByszPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszPfkey= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszPfkey= destBuf.getUsedSize();
			int szPfkeyByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey);
			if (szPfkeyByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPfkey,  szPfkeyByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szPfkeyTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szPfkeyTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszPfkey= destBuf.getUsedSize();
			int appByteCountszPfkey = usedSizeAfterszPfkey- usedSizeBeforeszPfkey;
			iRet = destBuf.writeUInt32((uint)appByteCountszPfkey,  usedSizeByszPfkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszPaytoken= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszPaytoken= destBuf.getUsedSize();
			int szPaytokenByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPaytoken);
			if (szPaytokenByteCount >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPaytoken,  szPaytokenByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szPaytokenTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szPaytokenTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszPaytoken= destBuf.getUsedSize();
			int appByteCountszPaytoken = usedSizeAfterszPaytoken- usedSizeBeforeszPaytoken;
			iRet = destBuf.writeUInt32((uint)appByteCountszPaytoken,  usedSizeByszPaytoken);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeByszUserip= destBuf.getUsedSize();
			iRet = destBuf.reserve((int)4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int usedSizeBeforeszUserip= destBuf.getUsedSize();
			int szUseripByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUserip);
			// The limit here is 18, matching szUserip's array, so at most 17 text bytes are
			// accepted; a cstrlen of 17 stores 18 in its slot.
			if (szUseripByteCount >= 18)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szUserip,  szUseripByteCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			byte szUseripTerminator = (byte)(0);
			iRet = destBuf.writeUInt8(szUseripTerminator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int usedSizeAfterszUserip= destBuf.getUsedSize();
			int appByteCountszUserip = usedSizeAfterszUserip- usedSizeBeforeszUserip;
			iRet = destBuf.writeUInt32((uint)appByteCountszUserip,  usedSizeByszUserip);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// Follows the last string directly as a fixed 8-byte value, with no slot around it.
			iRet = destBuf.writeInt64(llExpire);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		// binary unpack bufs to mem ,version select a lower version to compat.default use highest version
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer) 
		{

			if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}
		
		// binary unpack bufs to mem ,version select a lower version to compat.default use highest version
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType 		 iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0  || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (DT_WX_LOGIN_VERIFY.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			uint szAppidByteCount = 0;
			// The 4 length bytes are consumed before any check below. A rejected length therefore
			// still advances the read position by 4.
			iRet = srcBuf.readUInt32(ref szAppidByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The declared length is tested against the unread bytes first, then against the
			// field's array length, then for zero. Each test returns before any string byte is
			// read.
			if (szAppidByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szAppidByteCount > szAppid.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A zero length cannot hold the terminator that every packed string carries, so it is
			// refused.
			if (1 > szAppidByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szAppid, (int)szAppidByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be the terminator that pack appends. cstrlen must then land
			// exactly on it.
			if (szAppid[szAppidByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Example: a declared length of 4 with bytes 'a','b',0,0 passes the last-byte test.
			// cstrlen gives 2, and 2 + 1 = 3 differs from 4, so a zero inside the declared span is
			// reported as a conflict.
			int szAppidActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid) + 1;
			if (szAppidByteCount != szAppidActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Each remaining string repeats the same checks. The limit is taken from that field's
			// own array length, which is 256 for all but szUserip.
			uint szOpenidByteCount = 0;
			iRet = srcBuf.readUInt32(ref szOpenidByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szOpenidByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szOpenidByteCount > szOpenid.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szOpenidByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenid, (int)szOpenidByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szOpenid[szOpenidByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szOpenidActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
			if (szOpenidByteCount != szOpenidActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szAccessTokenByteCount = 0;
			iRet = srcBuf.readUInt32(ref szAccessTokenByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szAccessTokenByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szAccessTokenByteCount > szAccessToken.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szAccessTokenByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szAccessToken, (int)szAccessTokenByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szAccessToken[szAccessTokenByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szAccessTokenActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAccessToken) + 1;
			if (szAccessTokenByteCount != szAccessTokenActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szAppkeyByteCount = 0;
			iRet = srcBuf.readUInt32(ref szAppkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szAppkeyByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szAppkeyByteCount > szAppkey.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szAppkeyByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szAppkey, (int)szAppkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szAppkey[szAppkeyByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szAppkeyActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey) + 1;
			if (szAppkeyByteCount != szAppkeyActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szOpenkeyByteCount = 0;
			iRet = srcBuf.readUInt32(ref szOpenkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szOpenkeyByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szOpenkeyByteCount > szOpenkey.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szOpenkeyByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenkey, (int)szOpenkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szOpenkey[szOpenkeyByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szOpenkeyActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey) + 1;
			if (szOpenkeyByteCount != szOpenkeyActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szPfByteCount = 0;
			iRet = srcBuf.readUInt32(ref szPfByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPfByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szPfByteCount > szPf.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szPfByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPf, (int)szPfByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPf[szPfByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szPfActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf) + 1;
			if (szPfByteCount != szPfActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szPfkeyByteCount = 0;
			iRet = srcBuf.readUInt32(ref szPfkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPfkeyByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szPfkeyByteCount > szPfkey.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szPfkeyByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPfkey, (int)szPfkeyByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPfkey[szPfkeyByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szPfkeyActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey) + 1;
			if (szPfkeyByteCount != szPfkeyActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szPaytokenByteCount = 0;
			iRet = srcBuf.readUInt32(ref szPaytokenByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPaytokenByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (szPaytokenByteCount > szPaytoken.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szPaytokenByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPaytoken, (int)szPaytokenByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPaytoken[szPaytokenByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szPaytokenActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPaytoken) + 1;
			if (szPaytokenByteCount != szPaytokenActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szUseripByteCount = 0;
			iRet = srcBuf.readUInt32(ref szUseripByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szUseripByteCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Here the limit comes from szUserip's 18-byte array, so declared lengths from 1 to 18
			// pass this step.
			if (szUseripByteCount > szUserip.GetLength(0))
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szUseripByteCount)
         		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szUserip, (int)szUseripByteCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szUserip[szUseripByteCount-1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szUseripActualByteCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUserip) + 1;
			if (szUseripByteCount != szUseripActualByteCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Read last with no prefix. A buffer that ends right after szUserip fails here, after
			// all nine strings were already overwritten.
			iRet = srcBuf.readInt64(ref llExpire);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Uses the same parameter checks as the other wrappers. As in unpack's wrapper, usedSize
		/// is set whether or not load succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{

			if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the fixed-width layout, not the length-prefixed one pack writes. Each string is
		/// requested at its full field width with no length slot and no length or terminator
		/// checks. disableEndian is applied to the caller's buffer before anything else, and
		/// nothing here reverses it, so the buffer stays in that mode after load returns, even on
		/// error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType 		 iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Version handling matches pack and unpack, though nothing below depends on cutVer.
			if (cutVer == 0  || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (DT_WX_LOGIN_VERIFY.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The width passed equals the array length from the constructor: 256 here and 18 for
			// szUserip. The requested widths therefore total 8*256 + 18 = 2066 bytes before the
			// 8-byte llExpire.
			int iHostVarLenszAppid = (int)256;
			iRet = srcBuf.readCString(ref szAppid,iHostVarLenszAppid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszOpenid = (int)256;
			iRet = srcBuf.readCString(ref szOpenid,iHostVarLenszOpenid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszAccessToken = (int)256;
			iRet = srcBuf.readCString(ref szAccessToken,iHostVarLenszAccessToken);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszAppkey = (int)256;
			iRet = srcBuf.readCString(ref szAppkey,iHostVarLenszAppkey);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszOpenkey = (int)256;
			iRet = srcBuf.readCString(ref szOpenkey,iHostVarLenszOpenkey);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszPf = (int)256;
			iRet = srcBuf.readCString(ref szPf,iHostVarLenszPf);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszPfkey = (int)256;
			iRet = srcBuf.readCString(ref szPfkey,iHostVarLenszPfkey);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszPaytoken = (int)256;
			iRet = srcBuf.readCString(ref szPaytoken,iHostVarLenszPaytoken);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iHostVarLenszUserip = (int)18;
			iRet = srcBuf.readCString(ref szUserip,iHostVarLenszUserip);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The same 64-bit read as in unpack, taken directly after the last fixed-width string.
			iRet = srcBuf.readInt64(ref llExpire);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		
 		/// <summary>
 		/// Builds the text in a new TdrVisualBuf and copies it to buffer even when a field fails. A
 		/// partial listing therefore comes back along with the error.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf retBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType eRet = visualize(ref retBuf, indent, separator);
			buffer = retBuf.getVisualBuf();
			return eRet;
		}
		
 		/// <summary>
 		/// Prints each field in declaration order under its bracketed name and stops at the first
 		/// failure. indent and separator are passed unchanged to every print call.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
		
			tsf4g_tdr_csharp.TdrError.ErrorType eRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szAppid]", szAppid); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOpenid]", szOpenid); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szAccessToken]", szAccessToken); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szAppkey]", szAppkey); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOpenkey]", szOpenkey); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szPf]", szPf); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szPfkey]", szPfkey); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szPaytoken]", szPaytoken); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szUserip]", szUserip); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
 			// The only numeric field. The "{0:d}" format renders it as a plain decimal integer.
 			eRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[llExpire]", "{0:d}", llExpire); 
 			if (eRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)		
			{		
				return eRet;		
			}
			return eRet;
			}

		/// <summary>
		/// Checks the array's length against size, then defers to the reader overload, whose only
		/// result is an error. This overload therefore returns either
		/// TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never
		/// assigned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) 
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// No size information is defined for this type. It reports that without reading srcBuf or
		/// setting sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
