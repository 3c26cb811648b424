namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>An element of a visualisation by its index in the element list or by its id.</summary>
    public struct VisualElemIndexOrID
    {
        public int _iElemIndexOrID;

        public static implicit operator VisualElemIndexOrID(int iElemIndexOrID) => new VisualElemIndexOrID(iElemIndexOrID);

        public VisualElemIndexOrID(int iElemIndexOrID)
        {
            _iElemIndexOrID = iElemIndexOrID;
        }
    }
}
