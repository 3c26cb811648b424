/*
 * Holds forty character codes as public 16-bit fields, each assigned once in the constructor. No
 * method of the class changes them afterwards, and the class has no copy or reset logic. An
 * instance therefore keeps its constructor values unless outside code writes to the public fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	using f = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;

	
	public class CharCodes {
		public short CharSpace;
		public short CharPercent;
		public short CharQuote;
		public short CharStar;
		public short CharDot;
		public short CharPipe;
		public short CharPlus;
		public short CharMinus;
		public short CharColon;
		/// <summary>
		/// Only ten upper-case and sixteen lower-case letters have a field. Comparing against any
		/// other letter needs a new field and a matching assignment in the constructor.
		/// </summary>
		public short CharUpperA;
		public short CharUpperE;
		public short CharUpperG;
		public short CharUpperH;
		public short CharUpperM;
		public short CharUpperP;
		public short CharUpperS;
		public short CharUpperT;
		public short CharUpperX;
		public short CharUpperZ;
		/// <summary>
		/// These two values are 48 and 57, which bound all ten decimal digit codes. The codes
		/// between them have no fields of their own.
		/// </summary>
		public short CharDigitZero;
		public short CharDigitNine;
		public short CharLowerD;
		public short CharLowerE;
		public short CharLowerF;
		public short CharLowerG;
		public short CharLowerH;
		public short CharLowerI;
		public short CharLowerJ;
		public short CharLowerM;
		public short CharLowerN;
		public short CharLowerO;
		public short CharLowerP;
		public short CharLowerS;
		public short CharLowerT;
		public short CharLowerU;
		public short CharLowerX;
		public short CharLowerY;
		public short CharBracketOpen;
		public short CharBracketClose;
		public short CharUnderscore;
		/// <summary>
		/// These values are ASCII codes. ReadToken compares bytes against them.
		/// </summary>
		public	CharCodes(IGlobalContext GlobalContext) {
			// The assignments do not follow the numeric order of the codes. Each field is
			// independent, so reordering these lines changes nothing.
			this.CharSpace = 32;
			this.CharPercent = 37;
			this.CharQuote = 39;
			this.CharStar = 42;
			this.CharDot = 46;
			this.CharPipe = 124;
			this.CharPlus = 43;
			this.CharMinus = 45;
			this.CharColon = 58;
			this.CharUpperA = 65;
			this.CharUpperE = 69;
			this.CharUpperG = 71;
			this.CharUpperH = 72;
			this.CharUpperM = 77;
			this.CharUpperP = 80;
			this.CharUpperS = 83;
			this.CharUpperT = 84;
			this.CharUpperX = 88;
			this.CharUpperZ = 90;
			this.CharDigitZero = 48;
			this.CharDigitNine = 57;
			this.CharLowerD = 100;
			this.CharLowerE = 101;
			this.CharLowerF = 102;
			this.CharLowerG = 103;
			this.CharLowerH = 104;
			this.CharLowerI = 105;
			this.CharLowerJ = 106;
			this.CharLowerM = 109;
			this.CharLowerN = 110;
			this.CharLowerO = 111;
			this.CharLowerP = 112;
			this.CharLowerS = 115;
			this.CharLowerT = 116;
			this.CharLowerU = 117;
			this.CharLowerX = 120;
			this.CharLowerY = 121;
			this.CharBracketOpen = 91;
			this.CharBracketClose = 93;
			this.CharUnderscore = 95;
		}	
		/// <summary>
		/// __Init only casts the context and assigns nothing. Calling it does not restore a code
		/// that outside code has overwritten; only a new instance has the constructor values again.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext) {f __GLOBAL = (f)GlobalContext; 
		}
	}
}
