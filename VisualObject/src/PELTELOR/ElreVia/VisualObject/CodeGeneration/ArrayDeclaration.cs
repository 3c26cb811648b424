using System;

using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Implementation of <see cref="PELTELOR.ElreVia.VisualElem.IArrayDeclaration"/>
	/// </summary>
	
	class ArrayDeclaration : IArrayDeclaration
	{
		/// <summary>
		/// The fields are set only in the constructor and no setter exists, so an instance never
		/// changes after creation.
		/// </summary>
		string _stBaseType;
		int _iLowerBound;
		int _iUpperBound;
		string _stVariableName;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stBaseType">Base element type. Declaring can arrays can be
		/// stored in <see cref="ComplexInputInstanceList"/> which allows multiple
		/// variables with the same base type.</param>
		/// <param name="stVariableName">variable name</param>
		/// <param name="iLowerBound">Lower bound index</param>
		/// <param name="iUpperBound">Upper bound index</param>
		public ArrayDeclaration(string stBaseType, string stVariableName, int iLowerBound, int iUpperBound)
		{
			// Both names must be non-null and non-empty, because they are emitted as the array's
			// type and its variable name.
			if (stBaseType == null)
				throw new ArgumentNullException("stBaseType");
			if (stBaseType.Length == 0)
				throw new ArgumentException("stBaseType");
			// Equal bounds are accepted and describe a one-element array; only a lower bound above
			// the upper bound is rejected.
			if (iLowerBound > iUpperBound)
				throw new ArgumentException("iLowerBound, iUpperBound");
			if (stVariableName == null)
				throw new ArgumentNullException("stVariableName");
			if (stVariableName.Length == 0)
				throw new ArgumentException("stVariableName");

			_stBaseType = stBaseType;
			_stVariableName = stVariableName;
			_iLowerBound = iLowerBound;
			_iUpperBound = iUpperBound;
		}

		/// <summary>
		/// Gets the name of the variable
		/// </summary>
		public string VariableName
		{
			get { return _stVariableName; }
		}

		/// <summary>
		/// Gets the basetype of the array
		/// </summary>
		public string BaseType
		{
			get { return _stBaseType; }
		}

		/// <summary>
		/// Gets lower bound index;
		/// </summary>
		public int LowerBound
		{
			get { return _iLowerBound; }
		}
		
		/// <summary>
		/// Gets upper bound;
		/// </summary>
		public int UpperBound
		{
			get { return _iUpperBound; }
		}

		/// <summary>
		/// If an instance of this class is passed to <see cref="CreateVariableDeclarations"/>,
		/// then it will call <see cref="StGenUsesArrayDeclarations_FA"/>
		/// </summary>
		public static readonly IArrayDeclaration UsesArrayDeclarationSignal
            = new ArrayDeclaration("dummy", "dummy", 0, 0);
	}

}
