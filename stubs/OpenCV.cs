// Stand-in for the OpenCV members the code calls (cv::String, cv::detail::CameraParams and
// cv::Exception lifetimes) and for std::ostream's number output used by FLANN's any policies.
using System;
using System.Globalization;

internal unsafe partial class Module1
{
    // cv.String is {sbyte* text @0, ulong length @8}: text is length bytes plus a NUL, from @new,
    // or null for the empty string.

    internal static void DisposeCvString(cv.String* self)
    {
        sbyte** text = (sbyte**)self;
        if (*text != null)
            delete(*text, *((ulong*)self + 1) + 1);
        *text = null;
        *((ulong*)self + 1) = 0;
    }

    /// <summary>
    /// Assignment: dest takes its own copy of src's text.
    /// </summary>
    internal static cv.String* AssignCvString(cv.String* dest, cv.String* src)
    {
        if (dest != src)
        {
            DisposeCvString(dest);
            CopyConstructCvString(dest, src);
        }
        return dest;
    }

    /// <summary>
    /// Copy constructor: builds a copy of src in the raw 16 bytes at _New.
    /// </summary>
    internal static cv.String* CopyConstructCvString(cv.String* _New, cv.String* src)
    {
        sbyte* source = *(sbyte**)src;
        ulong length = *((ulong*)src + 1);
        sbyte* text = null;
        if (source != null)
        {
            text = (sbyte*)@new(length + 1);
            Buffer.MemoryCopy(source, text, length + 1, length + 1);
        }
        *(sbyte**)_New = text;
        *((ulong*)_New + 1) = length;
        return _New;
    }

    // CameraParams (224 bytes): focal, aspect, ppx, ppy as doubles @0..31, then the matrices R @32
    // and t @128, each a 96-byte header {int rows @0, int cols @4, double* data @8} whose data
    // (rows * cols doubles, from @new) the params own.

    internal static cv.detail.CameraParams* CopyConstructCameraParams(cv.detail.CameraParams* _Ptr, cv.detail.CameraParams* value)
    {
        Buffer.MemoryCopy(value, _Ptr, 224, 224);
        CopyCvMatData((byte*)_Ptr + 32);
        CopyCvMatData((byte*)_Ptr + 128);
        return _Ptr;
    }

    internal static void DestructCameraParams(cv.detail.CameraParams* self)
    {
        ReleaseCvMatData((byte*)self + 32);
        ReleaseCvMatData((byte*)self + 128);
    }

    private static ulong CvMatDataSize(byte* mat) => (ulong)*(int*)mat * (ulong)*(int*)(mat + 4) * 8;

    // Replaces the shared data pointer of a just-copied header with a copy of its own.
    private static void CopyCvMatData(byte* mat)
    {
        void* source = *(void**)(mat + 8);
        if (source == null)
            return;
        ulong size = CvMatDataSize(mat);
        void* copy = @new(size);
        Buffer.MemoryCopy(source, copy, size, size);
        *(void**)(mat + 8) = copy;
    }

    private static void ReleaseCvMatData(byte* mat)
    {
        delete(*(void**)(mat + 8), CvMatDataSize(mat));
        *(void**)(mat + 8) = null;
    }

    /// <summary>
    /// ~cv::Exception. The 24 bytes are {vtable slot @0, cv.String message @8}; the message text is
    /// released.
    /// </summary>
    internal static void DisposeCvException(cv.Exception* self)
    {
        DisposeCvString((cv.String*)((byte*)self + 8));
    }

    // The stream is a text buffer with the ByteBuffer layout; these write the value's text into it
    // in the stream's default format (no boolalpha or other flags are kept).

    private static NativeLayouts.OutputStream* WriteStreamText(NativeLayouts.OutputStream* @out, string text)
    {
        byte* bytes = stackalloc byte[text.Length];
        for (int i = 0; i < text.Length; i++)
            bytes[i] = (byte)text[i];
        AppendToByteBuffer((ByteBuffer*)@out, bytes, (ulong)text.Length);
        return @out;
    }

    internal static NativeLayouts.OutputStream* AppendStreamBuffer(NativeLayouts.OutputStream* @out, uint value) =>
        WriteStreamText(@out, value.ToString(CultureInfo.InvariantCulture));

    internal static NativeLayouts.OutputStream* AppendStreamBufferInt(NativeLayouts.OutputStream* @out, int value) =>
        WriteStreamText(@out, value.ToString(CultureInfo.InvariantCulture));

    internal static NativeLayouts.OutputStream* AppendStreamBufferInt64(NativeLayouts.OutputStream* @out, long value) =>
        WriteStreamText(@out, value.ToString(CultureInfo.InvariantCulture));

    // The default precision is 6 significant digits.
    internal static NativeLayouts.OutputStream* AppendStreamBufferFloat(NativeLayouts.OutputStream* @out, float value) =>
        WriteStreamText(@out, value.ToString("G6", CultureInfo.InvariantCulture));

    internal static NativeLayouts.OutputStream* AppendStreamBufferBool(NativeLayouts.OutputStream* @out, bool value) =>
        WriteStreamText(@out, value ? "1" : "0");
}
