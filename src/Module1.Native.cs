using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// ~ByteBuffer. The 24 bytes are {byte* data @0, ulong size @8, ulong capacity @16}; the data
    /// block is freed and the buffer left empty. The object's own storage belongs to the caller.
    /// </summary>
    internal static void DestructByteBuffer(ByteBuffer* self)
    {
        ulong* buffer = (ulong*)self;
        delete((void*)buffer[0], buffer[2]);
        buffer[0] = 0;
        buffer[1] = 0;
        buffer[2] = 0;
    }

    internal static ulong GetByteBufferSize(ByteBuffer* self) => *((ulong*)self + 1);

    /// <summary>
    /// Appends count bytes, growing the block by half (or to the size needed) when it is full.
    /// </summary>
    internal static void AppendToByteBuffer(ByteBuffer* self, byte* bytes, ulong count)
    {
        ulong* buffer = (ulong*)self;
        ulong size = buffer[1] + count;
        if (size > buffer[2])
        {
            ulong capacity = Math.Max(size, buffer[2] + buffer[2] / 2);
            void* data = @new(capacity);
            Buffer.MemoryCopy((void*)buffer[0], data, capacity, buffer[1]);
            delete((void*)buffer[0], buffer[2]);
            buffer[0] = (ulong)data;
            buffer[2] = capacity;
        }
        Buffer.MemoryCopy(bytes, (byte*)buffer[0] + buffer[1], count, count);
        buffer[1] = size;
    }

    /// <summary>
    /// The 1776-byte Crypt, as laid out here: an input ByteBuffer @0, an output ByteBuffer @24 and
    /// 1728 bytes of key schedule @48. Its destructor frees both buffers and wipes the key.
    /// </summary>
    internal static void DestructCrypt(Crypt* self)
    {
        DestructByteBuffer((ByteBuffer*)self);
        DestructByteBuffer((ByteBuffer*)((byte*)self + 24));
        SecureWipeBuffer((ulong*)((byte*)self + 48), 1728 / 8);
    }

    /// <summary>
    /// Queues a control message on the client connection. ClientConnection (64 bytes) begins with
    /// its send queue, a ByteBuffer of bytes waiting for the socket; byte @24 is set by a final
    /// message, after which the connection closes once the queue drains. The 8-byte message chosen
    /// here is {ushort code, byte flags (bit 0 flag, bit 1 final), byte 0, uint value}, where the
    /// callers' false/0 pair means no payload.
    /// </summary>
    internal static void QueueControlMessage(ClientConnection* connection, int code, bool flag, uint value, bool final)
    {
        byte* message = stackalloc byte[8];
        *(ushort*)message = (ushort)code;
        message[2] = (byte)((flag ? 1 : 0) | (final ? 2 : 0));
        message[3] = 0;
        *(uint*)(message + 4) = value;
        AppendToByteBuffer((ByteBuffer*)connection, message, 8);
        if (final)
            *((byte*)connection + 24) = 1;
    }

    /// <summary>
    /// USocket teardown. USocket (32 bytes) keeps at @0 the GCHandle of its managed Socket, zero
    /// when none is open: the socket is closed, the handle freed and the slot cleared.
    /// </summary>
    internal static void CloseUSocket(USocket* a)
    {
        long handle = *(long*)a;
        if (handle == 0)
            return;
        GCHandle socket = GCHandle.FromIntPtr(new IntPtr(handle));
        ((Socket)socket.Target)?.Close();
        socket.Free();
        *(long*)a = 0;
    }

    /// <summary>
    /// Resets the address in place. SocketAddress (24 bytes) is sockaddr-like storage, {ushort
    /// family @0, ushort port @2, address bytes @4}; all of it is zeroed.
    /// </summary>
    internal static void ClearSocketAddress(SocketAddress* a)
    {
        ulong* address = (ulong*)a;
        address[0] = 0;
        address[1] = 0;
        address[2] = 0;
    }

    /// <summary>
    /// Frees a string the native marshaler handed out (delete[] in the original): it came from
    /// @new, and the allocator does not need the size.
    /// </summary>
    internal static void ReleaseHandle(void* ptr) => delete(ptr, 0);
}
