/*
 * Holds one roulette resource record and converts it between objects, bytes and readable text
 * through the tsf4g TDR buffer library. The constructor allocates the name buffer, six chests and
 * six controller slots. Every path walks the fields in the same order: ID, name, pay type, four
 * 32-bit values, the six chests, the controller count, then the controllers, with each nested
 * element handled by its own method of the same kind. There are two byte layouts: load reads the
 * name as a fixed 32-byte field and always reads six controllers, while pack and unpack share a
 * layout that puts a 4-byte name length before the zero-terminated name and includes only as many
 * controllers as the count says. Each byte[] overload checks the array, wraps it in a read or
 * write buffer and delegates to the buffer overload, which stops at the first error code.
 */
namespace AldeVex
{
    public class ResRoulette : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest version cut accepted; together with CURRVERSION it bounds cutVer, and with both
        /// set to 1 every cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Always six chests; load, pack and unpack process all six, regardless of any count.
        /// </summary>
        public RouletteChest[] astRouletteChest;
        /// <summary>
        /// Six controller slots; pack, unpack and visualize use only the first bContolerNum of
        /// them, while load reads all six.
        /// </summary>
        public ControlerRange[] astRouControler;
        /// <summary>
        /// Number of controllers in use; pack, unpack and visualize reject values above 6 with
        /// TDR_ERR_REFER_SURPASS_COUNT, while load stores whatever byte it reads.
        /// </summary>
        public byte bContolerNum;
        public byte bPayType;
        public static readonly uint CURRVERSION = 1;
        public uint dwFirstPay;
        public uint dwFreeChargeCD;
        public uint dwID;
        public uint dwPayIncrement;
        public uint dwTopCost;
        /// <summary>
        /// Fixed 32-byte zero-terminated name buffer; pack refuses a name of 32 or more non-zero
        /// bytes, so at most 31 characters plus the terminator fit.
        /// </summary>
        public byte[] szName;

        /// <summary>
        /// Allocates every array element up front so the load, pack and unpack loops can call into
        /// each chest and controller without null checks.
        /// </summary>
        public ResRoulette()
        {
            this.szName = new byte[0x20];
            this.astRouletteChest = new RouletteChest[6];
            for (int i = 0; i < 6; i++)
            {
                this.astRouletteChest[i] = new RouletteChest();
            }
            this.astRouControler = new ControlerRange[6];
            for (int j = 0; j < 6; j++)
            {
                this.astRouControler[j] = new ControlerRange();
            }
        }

        /// <summary>
        /// Always reports success and touches no field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return terrno;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then delegates; a null array is
        /// not tested here, so GetLength throws NullReferenceException. A call that passes the
        /// checks gets TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below, and sizeInfo is left
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terrno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting
            // sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Validates the array and size, then reads through a TdrReadBuf limited to size bytes.
        /// usedSize is reported even on failure, so a caller can see how far reading got before the
        /// error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read; unpack does not make this call, which is the only difference
            // in how the two paths set up the read buffer.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Normalises the requested version: 0, or anything above CURRVERSION, becomes
            // CURRVERSION. With both constants at 1, cutVer 0 and cutVer 5 both become 1, and the
            // BASEVERSION check below passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terrno = srcBuf.readUInt32(ref this.dwID);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // In this layout the name is a fixed 32-byte field with no length prefix, matching the
            // size of szName.
            int iArraySize = 0x20;
            terrno = srcBuf.readCString(ref this.szName, iArraySize);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt8(ref this.bPayType);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwFirstPay);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwPayIncrement);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwTopCost);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwFreeChargeCD);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // All six chests are read in array order; the error from the first failing chest is
            // returned, and the fields after it keep their previous values.
            for (int i = 0; i < 6; i++)
            {
                terrno = this.astRouletteChest[i].load(ref srcBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            terrno = srcBuf.readUInt8(ref this.bContolerNum);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Reads all six controller slots whatever bContolerNum holds, so this fixed layout
            // always carries six controllers.
            for (int j = 0; j < 6; j++)
            {
                terrno = this.astRouControler[j].load(ref srcBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            return terrno;
        }

        /// <summary>
        /// On success, copies back the write buffer's start array and the number of bytes written;
        /// on any error, buffer and usedSize are left as passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
            if (terrno == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terrno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terrno = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same version normalisation as load and unpack, so all three treat cutVer
            // alike.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terrno = destBuf.writeUInt32(this.dwID);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Remembers where the name length goes and reserves 4 bytes for it, because the length
            // is known only after the name and its terminator are written.
            int iRefNumPos = destBuf.getUsedSize();
            terrno = destBuf.reserve(4);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            int iUsedSizeBackup = destBuf.getUsedSize();
            // The length counts bytes before the first zero; 32 or more means szName has no
            // terminator within its capacity, so the record is refused.
            int szNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
            if (szNameLen >= 0x20)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terrno = destBuf.writeCString(this.szName, szNameLen);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Writes the terminator explicitly, so the stored length always includes it.
            terrno = destBuf.writeUInt8(0);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Example: for the name abc, three characters plus the zero byte give 4, which is
            // written back into the reserved slot at iRefNumPos; unpack expects exactly this
            // value.
            uint iCurUsedSize = (uint) (destBuf.getUsedSize() - iUsedSizeBackup);
            terrno = destBuf.writeUInt32(iCurUsedSize, iRefNumPos);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = destBuf.writeUInt8(this.bPayType);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = destBuf.writeUInt32(this.dwFirstPay);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = destBuf.writeUInt32(this.dwPayIncrement);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = destBuf.writeUInt32(this.dwTopCost);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = destBuf.writeUInt32(this.dwFreeChargeCD);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            for (int i = 0; i < 6; i++)
            {
                terrno = this.astRouletteChest[i].pack(ref destBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            // The count byte is written before it is checked; a count above 6 returns an error
            // before any controller is written.
            terrno = destBuf.writeUInt8(this.bContolerNum);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            if (6 < this.bContolerNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first bContolerNum controllers are written; slots beyond the count do not
            // appear in the output.
            for (int j = 0; j < this.bContolerNum; j++)
            {
                terrno = this.astRouControler[j].pack(ref destBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            return terrno;
        }

        /// <summary>
        /// Same wrapper shape as load: usedSize is set even when unpacking fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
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
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            terrno = srcBuf.readUInt32(ref this.dwID);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            uint iCurReadSize = 0;
            // Unlike load, the name arrives with the 4-byte length written by pack, and the checks
            // below validate that length before any name byte is read.
            terrno = srcBuf.readUInt32(ref iCurReadSize);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Checked before reading so a corrupted length cannot run past the end of the input;
            // the comparison is done without narrowing, so a length of 2^31 or more is refused here.
            if (iCurReadSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The length includes the terminator and must fit the 32-byte buffer and be at least
            // 1, so valid values run from 1 to 32.
            if (((int) iCurReadSize) > this.szName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCurReadSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terrno = srcBuf.readCString(ref this.szName, (int) iCurReadSize);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // The last byte read must be the terminator, and no earlier zero may appear. For a
            // length of 4, the bytes a, b, c, 0 give cstrlen 3 plus 1, which equals 4 and passes;
            // the bytes a, 0, b, 0 give 2 and are rejected.
            if (this.szName[((int) iCurReadSize) - 1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName) + 1;
            if (iCurReadSize != iStrlen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            terrno = srcBuf.readUInt8(ref this.bPayType);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwFirstPay);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwPayIncrement);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwTopCost);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = srcBuf.readUInt32(ref this.dwFreeChargeCD);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            for (int i = 0; i < 6; i++)
            {
                terrno = this.astRouletteChest[i].unpack(ref srcBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            terrno = srcBuf.readUInt8(ref this.bContolerNum);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Checked before the loop because the count indexes the six-slot array; slots past the
            // count keep whatever values they held before.
            if (6 < this.bContolerNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int j = 0; j < this.bContolerNum; j++)
            {
                terrno = this.astRouControler[j].unpack(ref srcBuf, cutVer);
                if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terrno;
                }
            }
            return terrno;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and always assigns it to buffer, so on error the
        /// caller still gets the text produced up to the failing field.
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
            // Fields print in serialization order; 32-bit values use decimal format and byte
            // values use two-digit hex, such as 0x05 for a pay type of 5.
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", new object[] { this.dwID });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPayType]", "0x{0:x2}", new object[] { this.bPayType });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstPay]", "{0:d}", new object[] { this.dwFirstPay });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPayIncrement]", "{0:d}", new object[] { this.dwPayIncrement });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTopCost]", "{0:d}", new object[] { this.dwTopCost });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreeChargeCD]", "{0:d}", new object[] { this.dwFreeChargeCD });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // Each non-null chest gets an index header line and is then printed one level deeper;
            // a negative indent is passed through unchanged instead of being incremented.
            for (int i = 0; i < 6; i++)
            {
                if (this.astRouletteChest[i] != null)
                {
                    terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRouletteChest]", i, true);
                    if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return terrno;
                    }
                    if (indent < 0)
                    {
                        terrno = this.astRouletteChest[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        terrno = this.astRouletteChest[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return terrno;
                    }
                }
            }
            terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bContolerNum]", "0x{0:x2}", new object[] { this.bContolerNum });
            if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            // As in pack and unpack, a count above 6 stops the output with
            // TDR_ERR_REFER_SURPASS_COUNT, after the count itself has been printed.
            if (6 < this.bContolerNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int j = 0; j < this.bContolerNum; j++)
            {
                if (this.astRouControler[j] != null)
                {
                    terrno = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRouControler]", j, true);
                    if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return terrno;
                    }
                    if (indent < 0)
                    {
                        terrno = this.astRouControler[j].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        terrno = this.astRouControler[j].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (terrno != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return terrno;
                    }
                }
            }
            return terrno;
        }
    }
}
