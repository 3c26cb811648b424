/*
 * Flags enum whose values combine bitwise; None is zero, WithInputs bit one.
 */
using System;

namespace PELTELOR.ElreVia.IECTextEditor
{
    [Flags]
	public enum IntelliSenseFlags: int
	{
		None				= 0,
		WithInputs			= 1,
	}
}
