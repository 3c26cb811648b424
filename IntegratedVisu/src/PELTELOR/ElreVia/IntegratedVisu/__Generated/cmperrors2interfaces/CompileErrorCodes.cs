/*
 * Holds a fixed table of numeric error codes as public Int64 fields, so other code can compare a
 * received code against a named field. The constructor sets each field once to the number in its
 * name. These are instance fields, not constants, so each object carries its own copy, and writing
 * a field on one instance leaves every other instance unchanged. The codes fall into separate
 * numeric blocks with gaps between them, and __Init only casts the supplied context.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces
{
	public class CompileErrorCodes
	{
		/// <summary>
		/// The first block runs from 0 to 6 with no gaps, so a code of 7, 8 or 9 matches no field
		/// in this table.
		/// </summary>
		public Int64 ErrorCode0;
		public Int64 ErrorCode1;
		public Int64 ErrorCode2;
		public Int64 ErrorCode3;
		public Int64 ErrorCode4;
		public Int64 ErrorCode5;
		public Int64 ErrorCode6;
		/// <summary>
		/// The second block is continuous from 10 to 41; values 42 to 47 are skipped, so the next
		/// field starts at 48.
		/// </summary>
		public Int64 ErrorCode10;
		public Int64 ErrorCode11;
		public Int64 ErrorCode12;
		public Int64 ErrorCode13;
		public Int64 ErrorCode14;
		public Int64 ErrorCode15;
		public Int64 ErrorCode16;
		public Int64 ErrorCode17;
		public Int64 ErrorCode18;
		public Int64 ErrorCode19;
		public Int64 ErrorCode20;
		public Int64 ErrorCode21;
		public Int64 ErrorCode22;
		public Int64 ErrorCode23;
		public Int64 ErrorCode24;
		public Int64 ErrorCode25;
		public Int64 ErrorCode26;
		public Int64 ErrorCode27;
		public Int64 ErrorCode28;
		public Int64 ErrorCode29;
		public Int64 ErrorCode30;
		public Int64 ErrorCode31;
		public Int64 ErrorCode32;
		public Int64 ErrorCode33;
		public Int64 ErrorCode34;
		public Int64 ErrorCode35;
		public Int64 ErrorCode36;
		public Int64 ErrorCode37;
		public Int64 ErrorCode38;
		public Int64 ErrorCode39;
		public Int64 ErrorCode40;
		public Int64 ErrorCode41;
		/// <summary>
		/// The third block runs from 48 to 60, which is 16#30 to 16#3C.
		/// </summary>
		public Int64 ErrorCode48;
		public Int64 ErrorCode49;
		public Int64 ErrorCode50;
		public Int64 ErrorCode51;
		public Int64 ErrorCode52;
		public Int64 ErrorCode53;
		public Int64 ErrorCode54;
		public Int64 ErrorCode55;
		public Int64 ErrorCode56;
		public Int64 ErrorCode57;
		public Int64 ErrorCode58;
		public Int64 ErrorCode59;
		public Int64 ErrorCode60;
		/// <summary>
		/// The fourth block runs from 513 to 529, which is 16#201 to 16#211. In this block and the
		/// later ones, the high byte differs from block to block; for example, 1800 is 16#708, with
		/// high byte 7.
		/// </summary>
		public Int64 ErrorCode513;
		public Int64 ErrorCode514;
		public Int64 ErrorCode515;
		public Int64 ErrorCode516;
		public Int64 ErrorCode517;
		public Int64 ErrorCode518;
		public Int64 ErrorCode519;
		public Int64 ErrorCode520;
		public Int64 ErrorCode521;
		public Int64 ErrorCode522;
		public Int64 ErrorCode523;
		public Int64 ErrorCode524;
		public Int64 ErrorCode525;
		public Int64 ErrorCode526;
		public Int64 ErrorCode527;
		public Int64 ErrorCode528;
		public Int64 ErrorCode529;
		/// <summary>
		/// The fifth block holds four codes, 768 to 771, which is 16#300 to 16#303.
		/// </summary>
		public Int64 ErrorCode768;
		public Int64 ErrorCode769;
		public Int64 ErrorCode770;
		public Int64 ErrorCode771;
		/// <summary>
		/// Although it is declared between two blocks, this field is set to 0, the same value as
		/// ErrorCode0, so a code of 0 matches both fields and comparing values cannot tell them
		/// apart.
		/// </summary>
		public Int64 ErrorCodeDefault;
		/// <summary>
		/// The sixth block runs from 1793 to 1848 (16#701 to 16#738) and holds 56 consecutive
		/// codes.
		/// </summary>
		public Int64 ErrorCode1793;
		public Int64 ErrorCode1794;
		public Int64 ErrorCode1795;
		public Int64 ErrorCode1796;
		public Int64 ErrorCode1797;
		public Int64 ErrorCode1798;
		public Int64 ErrorCode1799;
		public Int64 ErrorCode1800;
		public Int64 ErrorCode1801;
		public Int64 ErrorCode1802;
		public Int64 ErrorCode1803;
		public Int64 ErrorCode1804;
		public Int64 ErrorCode1805;
		public Int64 ErrorCode1806;
		public Int64 ErrorCode1807;
		public Int64 ErrorCode1808;
		public Int64 ErrorCode1809;
		public Int64 ErrorCode1810;
		public Int64 ErrorCode1811;
		public Int64 ErrorCode1812;
		public Int64 ErrorCode1813;
		public Int64 ErrorCode1814;
		public Int64 ErrorCode1815;
		public Int64 ErrorCode1816;
		public Int64 ErrorCode1817;
		public Int64 ErrorCode1818;
		public Int64 ErrorCode1819;
		public Int64 ErrorCode1820;
		public Int64 ErrorCode1821;
		public Int64 ErrorCode1822;
		public Int64 ErrorCode1823;
		public Int64 ErrorCode1824;
		public Int64 ErrorCode1825;
		public Int64 ErrorCode1826;
		public Int64 ErrorCode1827;
		public Int64 ErrorCode1828;
		public Int64 ErrorCode1829;
		public Int64 ErrorCode1830;
		public Int64 ErrorCode1831;
		public Int64 ErrorCode1832;
		public Int64 ErrorCode1833;
		public Int64 ErrorCode1834;
		public Int64 ErrorCode1835;
		public Int64 ErrorCode1836;
		public Int64 ErrorCode1837;
		public Int64 ErrorCode1838;
		public Int64 ErrorCode1839;
		public Int64 ErrorCode1840;
		public Int64 ErrorCode1841;
		public Int64 ErrorCode1842;
		public Int64 ErrorCode1843;
		public Int64 ErrorCode1844;
		public Int64 ErrorCode1845;
		public Int64 ErrorCode1846;
		public Int64 ErrorCode1847;
		public Int64 ErrorCode1848;
		/// <summary>
		/// The last block runs from 2816 to 2818, which is 16#B00 to 16#B02.
		/// </summary>
		public Int64 ErrorCode2816;
		public Int64 ErrorCode2817;
		public Int64 ErrorCode2818;
		/// <summary>
		/// Assigns each field the number in its own name, except ErrorCodeDefault, which gets 0.
		/// Every value is a literal, so every instance starts with an identical table.
		/// </summary>
		public CompileErrorCodes(IGlobalContext GlobalContext)
		{
			this.ErrorCode0 = 0;
			this.ErrorCode1 = 1;
			this.ErrorCode2 = 2;
			this.ErrorCode3 = 3;
			this.ErrorCode4 = 4;
			this.ErrorCode5 = 5;
			this.ErrorCode6 = 6;
			this.ErrorCode10 = 10;
			this.ErrorCode11 = 11;
			this.ErrorCode12 = 12;
			this.ErrorCode13 = 13;
			this.ErrorCode14 = 14;
			this.ErrorCode15 = 15;
			this.ErrorCode16 = 16;
			this.ErrorCode17 = 17;
			this.ErrorCode18 = 18;
			this.ErrorCode19 = 19;
			this.ErrorCode20 = 20;
			this.ErrorCode21 = 21;
			this.ErrorCode22 = 22;
			this.ErrorCode23 = 23;
			this.ErrorCode24 = 24;
			this.ErrorCode25 = 25;
			this.ErrorCode26 = 26;
			this.ErrorCode27 = 27;
			this.ErrorCode28 = 28;
			this.ErrorCode29 = 29;
			this.ErrorCode30 = 30;
			this.ErrorCode31 = 31;
			this.ErrorCode32 = 32;
			this.ErrorCode33 = 33;
			this.ErrorCode34 = 34;
			this.ErrorCode35 = 35;
			this.ErrorCode36 = 36;
			this.ErrorCode37 = 37;
			this.ErrorCode38 = 38;
			this.ErrorCode39 = 39;
			this.ErrorCode40 = 40;
			this.ErrorCode41 = 41;
			this.ErrorCode48 = 48;
			this.ErrorCode49 = 49;
			this.ErrorCode50 = 50;
			this.ErrorCode51 = 51;
			this.ErrorCode52 = 52;
			this.ErrorCode53 = 53;
			this.ErrorCode54 = 54;
			this.ErrorCode55 = 55;
			this.ErrorCode56 = 56;
			this.ErrorCode57 = 57;
			this.ErrorCode58 = 58;
			this.ErrorCode59 = 59;
			this.ErrorCode60 = 60;
			this.ErrorCode513 = 513;
			this.ErrorCode514 = 514;
			this.ErrorCode515 = 515;
			this.ErrorCode516 = 516;
			this.ErrorCode517 = 517;
			this.ErrorCode518 = 518;
			this.ErrorCode519 = 519;
			this.ErrorCode520 = 520;
			this.ErrorCode521 = 521;
			this.ErrorCode522 = 522;
			this.ErrorCode523 = 523;
			this.ErrorCode524 = 524;
			this.ErrorCode525 = 525;
			this.ErrorCode526 = 526;
			this.ErrorCode527 = 527;
			this.ErrorCode528 = 528;
			this.ErrorCode529 = 529;
			this.ErrorCode768 = 768;
			this.ErrorCode769 = 769;
			this.ErrorCode770 = 770;
			this.ErrorCode771 = 771;
			this.ErrorCodeDefault = 0;
			this.ErrorCode1793 = 1793;
			this.ErrorCode1794 = 1794;
			this.ErrorCode1795 = 1795;
			this.ErrorCode1796 = 1796;
			this.ErrorCode1797 = 1797;
			this.ErrorCode1798 = 1798;
			this.ErrorCode1799 = 1799;
			this.ErrorCode1800 = 1800;
			this.ErrorCode1801 = 1801;
			this.ErrorCode1802 = 1802;
			this.ErrorCode1803 = 1803;
			this.ErrorCode1804 = 1804;
			this.ErrorCode1805 = 1805;
			this.ErrorCode1806 = 1806;
			this.ErrorCode1807 = 1807;
			this.ErrorCode1808 = 1808;
			this.ErrorCode1809 = 1809;
			this.ErrorCode1810 = 1810;
			this.ErrorCode1811 = 1811;
			this.ErrorCode1812 = 1812;
			this.ErrorCode1813 = 1813;
			this.ErrorCode1814 = 1814;
			this.ErrorCode1815 = 1815;
			this.ErrorCode1816 = 1816;
			this.ErrorCode1817 = 1817;
			this.ErrorCode1818 = 1818;
			this.ErrorCode1819 = 1819;
			this.ErrorCode1820 = 1820;
			this.ErrorCode1821 = 1821;
			this.ErrorCode1822 = 1822;
			this.ErrorCode1823 = 1823;
			this.ErrorCode1824 = 1824;
			this.ErrorCode1825 = 1825;
			this.ErrorCode1826 = 1826;
			this.ErrorCode1827 = 1827;
			this.ErrorCode1828 = 1828;
			this.ErrorCode1829 = 1829;
			this.ErrorCode1830 = 1830;
			this.ErrorCode1831 = 1831;
			this.ErrorCode1832 = 1832;
			this.ErrorCode1833 = 1833;
			this.ErrorCode1834 = 1834;
			this.ErrorCode1835 = 1835;
			this.ErrorCode1836 = 1836;
			this.ErrorCode1837 = 1837;
			this.ErrorCode1838 = 1838;
			this.ErrorCode1839 = 1839;
			this.ErrorCode1840 = 1840;
			this.ErrorCode1841 = 1841;
			this.ErrorCode1842 = 1842;
			this.ErrorCode1843 = 1843;
			this.ErrorCode1844 = 1844;
			this.ErrorCode1845 = 1845;
			this.ErrorCode1846 = 1846;
			this.ErrorCode1847 = 1847;
			this.ErrorCode1848 = 1848;
			this.ErrorCode2816 = 2816;
			this.ErrorCode2817 = 2817;
			this.ErrorCode2818 = 2818;
		}
		/// <summary>
		/// Casts the context to __GlobalContext and does nothing more, so the field values are left
		/// unchanged. The cast throws InvalidCastException if the context is a different
		/// IGlobalContext implementation.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
		}
	}
}
