/*
 * Abstracts how the CFC implementation object is obtained for a given project object.
 */
using PELTELOR.ElreVia.CFCObject;

using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCEditor {
    public interface ICFCImplementationObjectProvider {

        ICFCImplementationObject GetCFCImplementationObject(IObject obj);
    }
}
