/*
 * Selects how a print is fitted; Poster has the value 0 and Page has the value 1.
 */
namespace PELTELOR.ElreVia.CFCEditor {
    public enum PrintFitMethod:int {
        Poster,
        Page
    }
}
