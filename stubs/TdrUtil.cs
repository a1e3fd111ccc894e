// TDR replacement (tsf4g_tdr_csharp): the print helpers behind the generated visualize methods
// ("[name]: value" then the separator; each indent level is 4 spaces, a negative indent prints
// no indentation so a caller's non-newline separator keeps a record on one line) and the C
// string helpers.
using System;
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrTypeUtil
    {
        // Size of the length prefix written before a variable-length field.
        public const uint TDR_REFERVAR_LEN_INFO_SIZE = 4;

        // Length of a NUL-terminated string held in a byte array (the whole array if no NUL).
        public static int cstrlen(byte[] str)
        {
            if (str == null)
            {
                return 0;
            }
            int i = Array.IndexOf(str, (byte)0);
            return i < 0 ? str.Length : i;
        }
    }

    public class TdrBufUtil
    {
        private static TdrError.ErrorType printIndent(ref TdrVisualBuf buf, int indent)
        {
            if (buf == null)
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            }
            for (int i = 0; i < indent; i++)
            {
                buf.sprintf("    ");
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        // One field: "[name]: value" in the given format, then the separator.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string variable, string format, params object[] args)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            buf.sprintf("{0}: ", variable);
            ret = buf.sprintf(format, args);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return buf.sprintf("{0}", separator);
        }

        // A nested record's header: "[name]:", then the separator when withSep.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string variable, bool withSep)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            buf.sprintf("{0}:", variable);
            return withSep ? buf.sprintf("{0}", separator) : buf.sprintf(" ");
        }

        // An array element's header: "[name][index]:", then the separator when withSep.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string variable, long index, bool withSep)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            buf.sprintf("{0}[{1:d}]:", variable, index);
            return withSep ? buf.sprintf("{0}", separator) : buf.sprintf(" ");
        }

        // A string field: the text up to its first NUL.
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string variable, byte[] str)
        {
            if (str == null)
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            }
            string text = Encoding.UTF8.GetString(str, 0, TdrTypeUtil.cstrlen(str));
            return printVariable(ref buf, indent, separator, variable, "{0}", text);
        }

        // An array's header "[name][count]: "; the caller prints the elements and the separator.
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator, string variable, long count)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return buf.sprintf("{0}[{1:d}]: ", variable, count);
        }
    }
}
