/*
 * Declares the crop prefilter record, an int Enabled switch and four int crop edges, packed in
 * order with no padding for COM marshaling.
 */
using System;
using System.Runtime.InteropServices;

namespace HelixProducerLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("20B43C97-D169-4F50-A7CA-FC914B9F81B8")]
    public struct PrefilterVideoCropSettings
    {
        public int Enabled;
        public int CropLeft;
        public int CropTop;
        public int CropRight;
        public int CropBottom;
    }
}
