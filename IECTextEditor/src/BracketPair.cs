/*
 * Immutable value holder: the constructor stores a byte token id, start, end and inner strings and
 * a direction flag, and read-only properties return them unchanged.
 */
namespace PELTELOR.ElreVia.IECTextEditor
{
	internal class BracketPair
	{
		private			byte		_tokenId;
		private			string		_stStart;
		private			string		_stEnd;
		private			string		_stInner;
		private			bool		_bForward;
		
		/// <summary>
		/// Arguments are stored as given, with no null or consistency checks.
		/// </summary>
		public BracketPair(byte tokenId, string stStart, string stEnd, string stInner, bool bForward)
		{
			_tokenId = tokenId;
			_stStart = stStart;
			_stEnd = stEnd;
			_stInner = stInner;
			_bForward = bForward;
		}
		
		public byte				TokenId		{get{return _tokenId;}}
		public string			Start		{get{return _stStart;}}
		public string			End			{get{return _stEnd;}}
		public string			Inner		{get{return _stInner;}}
		public bool				Forward		{get{return _bForward;}}
	}
}
