// Stand-in for OpenCV's and FLANN's types: opaque layouts of the sizes the code gives, used only
// through pointers.
using System.Runtime.InteropServices;

namespace cv
{
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Exception { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MatSize { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MatStep { }
    internal struct Matx_AddOp { }
    internal struct Matx_DivOp { }
    internal struct Matx_MatMulOp { }
    internal struct Matx_MulOp { }
    internal struct Matx_ScaleOp { }
    internal struct Matx_SubOp { }
    internal struct Matx_TOp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct String { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _InputArray { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _InputOutputArray { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _OutputArray { }
    namespace detail
    {
        [StructLayout(LayoutKind.Sequential, Size = 224)] internal struct CameraParams { }
        [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct GraphEdge { }
    }
}

namespace cvflann
{
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FLANNException { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct flann_algorithm_t { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct flann_centers_init_t { }
    namespace anyimpl
    {
        internal struct AlgorithmPolicy { }
        internal struct AlgorithmSizePolicy { }
        internal struct BoolPolicy { }
        internal struct BoolSizePolicy { }
        internal struct CentersInitPolicy { }
        internal struct CentersInitSizePolicy { }
        internal struct EmptyAnyPolicy { }
        internal struct EmptyAnySizePolicy { }
        internal struct FloatPolicy { }
        internal struct FloatSizePolicy { }
        internal struct Int64Policy { }
        internal struct Int64SizePolicy { }
        internal struct IntPolicy { }
        internal struct IntSizePolicy { }
        internal struct StringPolicy { }
        internal struct StringSizePolicy { }
        internal struct UIntPolicy { }
        internal struct UIntSizePolicy { }
        internal struct empty_any { }
    }
}
