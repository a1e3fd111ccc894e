// TDR replacement (tsf4g_tdr_csharp): the interface every generated protocol record implements,
// and the namespaces the generated files name only in `using` lines (they hold nothing).
namespace tsf4g_tdr_csharp
{
    public interface tsf4g_csharp_interface
    {
        TdrError.ErrorType construct();
        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);
        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
        TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
    }
}

namespace tsf4g_msg_node { internal static class NamespaceMarker { } }
namespace tsf4g_cs_MsgShield { internal static class NamespaceMarker { } }
namespace tsf4g_cs_MsgData { internal static class NamespaceMarker { } }
namespace tsf4g_tdr_csharp_interface_impl { internal static class NamespaceMarker { } }
namespace Ss { internal static class NamespaceMarker { } }
