/*
 * Three slot categories used by import code: Var, Slot and Fixed.
 */
namespace PELTELOR.ElreVia.ProfinetIO.Import {
	internal enum SlotType {
		Var,
		Slot,
		Fixed
	}
}
