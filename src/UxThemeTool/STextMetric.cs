/*
 * Managed copy of a native text-metrics record, with field names that match the native layout; the
 * constructor fills it by reading the native fields one by one at fixed byte offsets.
 */
namespace UxThemeTool
{
	public struct STextMetric
	{
		public int tmHeight;

		public int tmAscent;

		public int tmDescent;

		public int tmInternalLeading;

		public int tmExternalLeading;

		public int tmAveCharWidth;

		public int tmMaxCharWidth;

		public int tmWeight;

		public int tmOverhang;

		public int tmDigitizedAspectX;

		public int tmDigitizedAspectY;

		public char tmFirstChar;

		public char tmLastChar;

		public char tmDefaultChar;

		public char tmBreakChar;

		public byte tmItalic;

		public byte tmUnderlined;

		public byte tmStruckOut;

		public byte tmPitchAndFamily;

		public byte tmCharSet;

		/// <summary>
		/// Reads eleven 4-byte ints at offsets 0 to 40, four 2-byte characters at 44 to 50 and five
		/// bytes at 52 to 56. For example, tmFirstChar sits at 11 × 4 = 44. ptm must point to a
		/// complete record, and nothing past offset 56 is read.
		/// </summary>
		internal unsafe STextMetric(tagTEXTMETRICW* ptm)
		{
			tmHeight = *(int*)ptm;
			tmAscent = *(int*)((nint)ptm + 4);
			tmDescent = *(int*)((nint)ptm + 8);
			tmInternalLeading = *(int*)((nint)ptm + 12);
			tmExternalLeading = *(int*)((nint)ptm + 16);
			tmAveCharWidth = *(int*)((nint)ptm + 20);
			tmMaxCharWidth = *(int*)((nint)ptm + 24);
			tmWeight = *(int*)((nint)ptm + 28);
			tmOverhang = *(int*)((nint)ptm + 32);
			tmDigitizedAspectX = *(int*)((nint)ptm + 36);
			tmDigitizedAspectY = *(int*)((nint)ptm + 40);
			tmFirstChar = (char)(*(ushort*)((nint)ptm + 44));
			tmLastChar = (char)(*(ushort*)((nint)ptm + 46));
			tmDefaultChar = (char)(*(ushort*)((nint)ptm + 48));
			tmBreakChar = (char)(*(ushort*)((nint)ptm + 50));
			tmItalic = *(byte*)((nint)ptm + 52);
			tmUnderlined = *(byte*)((nint)ptm + 53);
			tmStruckOut = *(byte*)((nint)ptm + 54);
			tmPitchAndFamily = *(byte*)((nint)ptm + 55);
			tmCharSet = *(byte*)((nint)ptm + 56);
		}
	}
}
