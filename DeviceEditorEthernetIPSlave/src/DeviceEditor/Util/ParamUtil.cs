/*
 * Converts IP addresses between four-byte arrays and bracketed text such as "[192, 168, 0, 1]".
 * Two property converters build on this and on Convert.ToByte. An enumeration value copies the
 * identifier, visible name and description of another one and pairs them with a typed value.
 */
using System;
using System.Text.RegularExpressions;

using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
	public class ParamUtil
	{
		public static byte[] createIPfromArrayString( string stValue )
		{	
      		byte[] IP = new byte[4];
      		
			string newValue = Regex.Replace(stValue, @"\s+", " ");
			// Splitting on brackets and commas drops empty pieces, so "[10, 0, 0, 1]" yields "10",
			// " 0", " 0", " 1". Convert.ToByte accepts the leading spaces, and a piece above 255
			// throws.
			string[] elem = newValue.Split( new char[] { '[', ',', ']' }, StringSplitOptions.RemoveEmptyEntries);
			// Any other piece count returns the array still all zeros instead of failing.
			if (elem.Length == 4)
			{
				for ( int i = 0; i < 4; ++i ) 
					IP[i] = Convert.ToByte( elem[i] );
			}
						
			return IP;
		}

		public static string createArrayStringFromIP( byte[] ipBytes )
		{	
			// Null or a length other than four gives null. The output format parses back through
			// createIPfromArrayString.
			if ( ipBytes != null && ipBytes.Length == 4 )
			{
				String arrayString = "[" + ipBytes[0] + ", " + ipBytes[1] + ", " + ipBytes[2] + ", " + ipBytes[3] + "]";
				return( arrayString );
      		}
      		return( null );
		}
	}

	internal class IPConverter : IPropertyConverter
	{
		public object ConvertTo( object obj, Type type )
		{
			// A string target formats the bytes; any other target type parses the input as a
			// string.
			if ( type == typeof( string ) )
			{
				return ParamUtil.createArrayStringFromIP( obj as byte[] );
			}
			return ParamUtil.createIPfromArrayString( obj as string );
		}
	}
	
	public class ObjectArrayToByteArrayConverter : IPropertyConverter
	{		
		public object ConvertTo( object obj, Type type )
		{
			object[] arr = obj as object[];
			// Input that is not an object[] gives null, and the type argument is ignored.
			if ( arr != null ) 
			{
    			return Array.ConvertAll<object, byte>( arr, 
    								delegate(object o){ return Convert.ToByte(o); } );
			}
			return null;
		}
	}
	
	public class ExtEnumerationValue<T>: IEnumerationValue
	{
		public ExtEnumerationValue( IEnumerationValue iEnum, T value )
		{
			_identifier = iEnum.Identifier;
			_visibleName = iEnum.VisibleName;
			_description = iEnum.Description;
			_value = value;
		}

		public T Value
		{
			get { return( _value ); }
		}
		
		public string Identifier
		{
			get { return( _identifier ); }
		}
		
		public string VisibleName
		{
			get { return( _visibleName ); }
		}
		
		public string Description
		{
			get { return( _description ); }
		}

		private string _identifier;
		private string _visibleName;
		private string _description;
		private T _value;
	}
		
}
