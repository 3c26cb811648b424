using System;
using System.Diagnostics;
using PELTELOR.ElreVia.CFCObject;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action changes the Text property of an ICFCText textItem.
    /// </summary>
    class ChangeTextAction : AbstractAction
    {
        #region fields
        long _nItemId;
        string _stOldText;
        string _stNewText;
        bool _bOldModifiable;
        bool _bNewModifiable;
        #endregion

        #region construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="itemId">The item id of the ICFCText item that should be changed.</param>
        /// <param name="stNewText">The new value of the Text property.</param>
        /// <param name="bNewModifiable">The new value of the Modifiable property.</param>
        public ChangeTextAction(IHost host, long itemId, string stNewText, bool bNewModifiable)
            : base(host)
        {
            // Initialize throws when the id is not an ICFCText or the new text is null, so a bad
            // action is never created.
            Initialize(itemId, stNewText, bNewModifiable);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ChangeTextAction(IHost host, long boxId, int nIndex, bool bInput, string stNewText, bool bNewModifiable)
            : base(host)
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            ICFCElement box = impl != null ? impl.Find(boxId) as ICFCElement : null;
            if (box == null)
                throw new ArgumentNullException("box");

            long itemId;
            if (bInput)
            {
                // Texts holds input labels first, then output labels, so input n uses index n and
                // output n uses index Inputs.Count + n; with 3 inputs, output 1 is Texts[4].
                itemId = box.Texts[nIndex].Id;
            }
            else
            {
                itemId = box.Texts[box.Inputs.Count + nIndex].Id;
            }

            Initialize(itemId, stNewText, bNewModifiable);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ChangeTextAction(IHost host, long boxId, bool bInstance, string stNewText, bool bNewModifiable)
            : base(host)
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            ICFCElement box = impl != null ? impl.Find(boxId) as ICFCElement : null;
            if (box == null)
                throw new ArgumentNullException("box");

            // After the pin labels come further texts; with 3 inputs and 2 outputs, bInstance
            // false picks Texts[5] and true picks Texts[6].
            long itemId = box.Texts[box.Inputs.Count + box.Outputs.Count + (bInstance ? 1 : 0)].Id;

            Initialize(itemId, stNewText, bNewModifiable);
        }


        void Initialize(long itemId, string stNewText, bool bNewModifiable)
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            ICFCText item = impl != null ? impl.Find(itemId) as ICFCText : null;
            if (item == null)
                throw new ArgumentNullException("item");
            if (stNewText == null)
                throw new ArgumentNullException("stNewText");

            _nItemId = item.Id;
            // The old text and Modifiable flag are captured now, so Undo restores the state from
            // when the action was built.
            _stOldText = item.Text;
            _stNewText = stNewText;
            _bOldModifiable = item.Modifiable;

            _bNewModifiable = bNewModifiable;
        }
        #endregion

        #region interface IUndoAction
        /// <summary>
        /// Gets a short description for the action.
        /// </summary>
        public override string Description
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Undo the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Undo()
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            Debug.Assert(impl != null);
            ICFCText item = impl.Find(_nItemId) as ICFCText;
            Debug.Assert(item != null);
            // Modifiable is set true first so the Text assignment is accepted even on a read-only
            // item; the stored flag is restored afterwards.
            item.Modifiable = true;  // will be overwritten in next line
            item.Text = _stOldText;  // important: do not modify Modifiable during this call
            item.Modifiable = _bOldModifiable;  // modify Modifiable after Text was set, otherwise Text might not be modifiable

            // The changed item's id is returned so the editor refreshes only that text.
            return new long[] { _nItemId };
        }

        /// <summary>
        /// Do (repeat) the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Redo()
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            Debug.Assert(impl != null);
            ICFCText item = impl.Find(_nItemId) as ICFCText;
            Debug.Assert(item != null);
            // Same order as Undo: unlock, write Text, then apply the new Modifiable value.
            item.Modifiable = true;  // will be overwritten below
            item.Text = _stNewText;  // important: do not modify Modifiable during this call
            item.Modifiable = _bNewModifiable;  // modify Modifiable after Text was set, otherwise Text might not be modifiable

            return new long[] { _nItemId };
        }
        #endregion
    }
}
