/*
 * Combinable declaration flags using bits 0, 2 and 4; zero means none set.
 */
namespace PELTELOR.ElreVia.AutoDeclare
{
	using System;

	[Flags]
	internal enum EDeclareInfo : int
	{
		Undefined               = 0,
		VarLocal                = 1 << 0,
		InstanceVar             = 1 << 2,
		DeclareInParentObject   = 1 << 4
	}
}
