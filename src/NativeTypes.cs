// Opaque layouts of the program's own native objects, sized as the code's strides and allocations
// give them (a size the code does not state is chosen once here); they are used only through
// pointers, and their members are reached by offset as in the rest of the native side.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Camera { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraManager { }
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct Source { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ChunkRange { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ClientConnection { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct Host { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct ObjectResult { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct USocket { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct LANSource { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct Proxy { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct EventRecorderData { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AudioByteBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct SendPacket { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ProxySocket { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ListeningSocket { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ByteArrayRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct BitmapHandle { }
/// <summary>
/// ClearSocketAddress zeroes three ulongs, which is exactly these 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SocketAddress { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct RTSPCaptureSession { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct ByteBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct PixelBuffer { }
/// <summary>
/// DestructCamera casts ManagedHandle slots to BitmapHandle* for FreeHandle, so both types must
/// stay these same 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagedHandle { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ConnectionManager { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ServerConnection { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct PTZSocket { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct MacSocket { }
[StructLayout(LayoutKind.Sequential, Size = 1776)] internal struct Crypt { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SoapManagerHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct BitmapRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SourceReaderCB { }
