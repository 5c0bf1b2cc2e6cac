using System.Runtime.InteropServices;

namespace CalvoRix
{
    /// <summary>
    /// One chart bucket's date: year since 2000, month, day, and the number of buckets in use.
    /// </summary>
    public class DateRange
    {
        public byte year;
        public byte month;
        public byte day;
        public byte range;
    }

    /// <summary>
    /// Menu buttons that own a popup, as MenuControl.btnCheck numbers them.
    /// </summary>
    public enum CTLINDEX
    {
        LANGSELECTBTN = -1,
        MODELSELECTBTN = 2
    }

    /// <summary>
    /// GetDataForm modes used for the record exports.
    /// </summary>
    public enum DataType
    {
        PDF = 1,
        CSV = 5
    }

    /// <summary>
    /// The 16-byte head of a picture area: its flag bytes and the number of pictures.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)]
    public struct PicHead
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] HeadFlag;
        public uint PicAllNumber;
    }

    /// <summary>
    /// One 8-byte index entry: 24-bit big-endian address, type (10 one bit, 15 four bits a pixel),
    /// width, height and length of the packed pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PicIndexEntry
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Offset;
        public byte Type;
        public byte X;
        public byte y;
        public ushort Lenght;
    }

    /// <summary>
    /// A picture slot: the files found by Global.ScanFile and the area built from them.
    /// </summary>
    public class PicSlot
    {
        public PicHead PicDataHead = new PicHead { HeadFlag = new byte[6] };
        public PicIndexEntry[] PicIndex = new PicIndexEntry[0];
        public string[] FilePath = new string[0];
        public byte[] PicType = new byte[0];
        public byte[] DataBuf = new byte[0x38000];
        public uint offset;
        public uint DataLenght;
        public string Path;
    }
}
