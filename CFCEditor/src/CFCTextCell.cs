/*
 * Base for editable text cells in the CFC editor: subclasses supply selection state, starting and
 * ending an edit, applying new text and the measured text rectangle, while this class provides the
 * edit events with their raise methods, a double-click hook for input elements and the shared
 * drawing of message underlines. DrawMessageIndication calls the abstract
 * GetMeasuredDisplayStringRect, so each subclass decides where the underline goes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal abstract class CFCTextCell
		: CFCCell
		, PELTELOR.ElreVia.CFCEditor.ICFCTextCell
        , PELTELOR.ElreVia.Controls.Controls.IGfxCell
	{
		#region Constructors

		protected CFCTextCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId)
		{
		}

		#endregion

		#region Edit related accessors

		public abstract int SelectionStart
		{
			get;
		}

		public abstract int SelectionLength
		{
			get;
		}

		#endregion

		#region Edit related events

		/// <summary>
		/// BeforeEdit carries CancelEventArgs, so a handler can set Cancel; whether that stops the
		/// edit depends on the subclass that calls OnBeforeEdit.
		/// </summary>
		public event System.ComponentModel.CancelEventHandler BeforeEdit;
		public event AfterEditCancelEventHandler AfterEdit;
		public event EditDoneEventHandler EditDone;

		protected virtual void OnBeforeEdit(System.ComponentModel.CancelEventArgs e)
		{
			if (null != BeforeEdit)
				BeforeEdit(this, e);
		}

		protected virtual void OnAfterEdit(AfterEditCancelEventArgs e)
		{
			if (null != AfterEdit)
				AfterEdit(this, e);			
		}

		protected virtual void OnEditDone(EventArgs e)
		{
			if (null != EditDone)
				EditDone(this, e);			
		}

        protected override void OnDoubleClick(EventArgs e)
        {
            // After the base handling, a double-click on a text inside an input element lets that
            // element prepare its value; for any other parent nothing more happens.
            base.OnDoubleClick(e);

            GfxCell cell = Parent;
            if (cell != null && cell is CFCInputElementCell)
                ((CFCInputElementCell)cell).PrepareValue();
        }
        #endregion

        #region Edit related methods

		public abstract bool BeginEdit(int nSelectionStart, int nSelectionLength);
		public abstract bool BeginEdit(char cInitial);
		public abstract bool EndEdit(bool bCancel, bool bByKeyboard);

		public abstract void DoEdit(string stNewText);

		#endregion

		#region Drawing related methods
		/// <summary>
		/// Draws the message indications of the given messages
		/// If no messages are indicated the messages IEnumarable should be empty
		/// </summary>
		/// <param name="g">The Graphics where the messages should be drawn</param>
		/// <param name="messages">The messages which should be indicated</param>
		internal void DrawMessageIndication(Graphics g, IEnumerable<MessageIndication> messages)
        {
			// Only one indication is drawn, chosen by priority: precompile error (wavy red),
			// non-precompile error (straight red), precompile warning (wavy blue), non-precompile
			// warning (straight blue). FatalError counts as an error; other severities are
			// ignored.
			MessageIndication error = messages.FirstOrDefault(p => p.Precompile &&
				(p.Severity == Severity.Error || p.Severity == Severity.FatalError));
			MessageIndication errorOnline = messages.FirstOrDefault(p => !p.Precompile &&
				(p.Severity == Severity.Error || p.Severity == Severity.FatalError));
			MessageIndication info = messages.FirstOrDefault(p => p.Precompile &&
				p.Severity == Severity.Warning);
			MessageIndication infoOnline = messages.FirstOrDefault(p => !p.Precompile &&
				p.Severity == Severity.Warning);
			Rectangle textRect = GetMeasuredDisplayStringRect(g);
			if (error != null)
				Common.DrawWavyMessageIndication(g, Pens.Red, textRect);
			else if (errorOnline != null)
				Common.DrawLineMessageIndication(g, Pens.Red, textRect);
			else if (info != null)
				Common.DrawWavyMessageIndication(g, Pens.Blue, textRect);
			else if (infoOnline != null)
				Common.DrawLineMessageIndication(g, Pens.Blue, textRect);
		}

		internal abstract Rectangle GetMeasuredDisplayStringRect(Graphics g);

		#endregion

        #region Accessibility of cell bounds

        Rectangle IGfxCell.Bounds
        {
            get { return Bounds; }
        }

        string IGfxCell.Text
        {
            get { return Text; }
        }

        bool IGfxCell.Enabled
        {
            get { return Enabled; }
        }

        bool IGfxCell.Visible
        {
            get { return Visible; }
        }

        #endregion
    }
}
