/*
 * Keeps a per-editor list of error and warning markers built from the shared message storage,
 * limited to the editor's project and object, and keeps their character ranges in step with text
 * edits. When precompile errors are shown, Initialize replays existing messages and subscribes to
 * storage and editor events, and Uninitialize removes those handlers again. Handlers only set
 * flags; a one-second timer shared by all instances acts on them by repainting the text area and
 * saving the object's editors, and it stops the automatic saves once one save pass exceeds the
 * timeout. GetMessageIndications and GetMessageIndication let the editor query markers by line or
 * by offset.
 */
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.IECTextEditor
{
	public class MessageIndicationController
	{
		#region Constants
		public static readonly Guid GUID_COMPILEMESSAGECATEGORY = new Guid("{97F48D64-A2A3-4856-B640-75C046E37EA9}");
		public static readonly Guid GUID_PRECOMPILEMESSAGECATEGORY = new Guid("{217bc73e-759b-4a3c-bfa1-991c938a6541}");
		public static readonly Guid GUID_STATICANALYSISMESSAGECATEGORY = new Guid("{220493A1-F49B-4416-9A3F-A545DB707CBE}");
		#endregion

		#region Private members
		/// <summary>
		/// Set by any change to the indication list; cleared by the next tick, which repaints.
		/// </summary>
		private bool _requiresInvalidation;
		/// <summary>
		/// Set after each text insert or removal; the next tick then saves the object's editors.
		/// </summary>
		private bool _requiresUpdateLanguageModel;
		/// <summary>
		/// Once set, ticks no longer save until ForceUpdate or ResetTimeout clears it.
		/// </summary>
		private bool _updateLanguageModelTakesTooLong;
		/// <summary>
		/// Static, so one timer drives every controller; each instance adds its own Tick handler,
		/// and any constructor whose editor shows precompile errors starts it.
		/// </summary>
		private static Timer s_timer = new Timer();
		
		/// <summary>
		/// Limit for one save pass in DateTime ticks of 100 ns each: 500000 is 50 ms and 2000000 is
		/// 200 ms.
		/// </summary>
		private long _timeOut;
		#endregion

		#region Initialization
		static MessageIndicationController()
		{
			s_timer.Interval = 1000;
		}

		public MessageIndicationController(IECTextEditor textEditor)
		{
			if (textEditor == null)
			{
				throw new ArgumentNullException("textEditor");
			}

			TextEditor = textEditor;
			MessageIndications = new List<MessageIndication>();
			if (TextEditor.ShowPrecompileErrors == true)
			{
				s_timer.Start();
			}
		}

		/// <summary>
		/// Must run after construction; without ShowPrecompileErrors it does nothing.
		/// </summary>
		public void Initialize()
		{
			if (TextEditor.ShowPrecompileErrors == true)
			{
				if (TextEditor.ObjectGuid == Guid.Empty)
				{
					_timeOut = 500000;
				}
				else
				{
					try
					{
						var stub = APEnvironment.ObjectMgr.GetMetaObjectStub(TextEditor.ProjectHandle, TextEditor.ObjectGuid);
						// Objects whose type provides a language model with dependencies get the
						// 200 ms limit; an empty object guid or a failed lookup gives 50 ms.
						if (typeof(ILanguageModelProviderWithDependencies).IsAssignableFrom(stub.ObjectType))
						{
							_timeOut = 2000000;
						}
						else
						{
							_timeOut = 500000;
						}
					}
					catch (Exception)
					{
						_timeOut = 500000;
					}
				}
				// Messages already stored are replayed before subscribing, so they get markers
				// too.
				foreach (IMessageCategory category in APEnvironment.MessageStorage.Categories)
				{
					foreach (IMessage message in APEnvironment.MessageStorage.GetMessages(category))
					{
						OnMessageAdded(category, message);
					}
				}

				APEnvironment.MessageStorage.MessageAdded += OnMessageAdded;
				APEnvironment.MessageStorage.MessagesCleared += OnMessagesCleared;
				APEnvironment.MessageStorage.MessagesRemoved += OnMessagesRemoved;
				TextEditor.SynEdControl.ContentInserted += OnSynEdControlContentInserted;
				TextEditor.SynEdControl.ContentRemoved += OnSynEdControlContentRemoved;
				s_timer.Tick += OnTimerTick;
			}
		}

		/// <summary>
		/// Removes the handlers Initialize added, under the same ShowPrecompileErrors condition.
		/// </summary>
		public void Uninitialize()
		{
			if (TextEditor.ShowPrecompileErrors == true)
			{
				APEnvironment.MessageStorage.MessageAdded -= OnMessageAdded;
				APEnvironment.MessageStorage.MessagesCleared -= OnMessagesCleared;
				APEnvironment.MessageStorage.MessagesRemoved -= OnMessagesRemoved;
				TextEditor.SynEdControl.ContentInserted -= OnSynEdControlContentInserted;
				TextEditor.SynEdControl.ContentRemoved -= OnSynEdControlContentRemoved;
				if (s_timer != null)
				{
					s_timer.Tick -= OnTimerTick;
				}
			}
		}
		#endregion

		#region Properties
		public IECTextEditor TextEditor { get; private set; }

		public List<MessageIndication> MessageIndications { get; private set; }
		#endregion

		#region Functions
		/// <summary>
		/// Lazily yields the indications accepted by predicate whose range touches physicalLine,
		/// from the line of Offset through the line of Offset+Length. It yields nothing under
		/// inline monitoring, with the pre-compile check option off, or when the document is
		/// unavailable; markers with a negative length or an offset outside the document are
		/// skipped, as are those whose line lookup throws.
		/// </summary>
		public IEnumerable<MessageIndication> GetMessageIndications(int physicalLine, Predicate<MessageIndication> predicate)
		{
			if (TextEditor.InlineMonitoring == null)
			{
				if (!Enabled)
				{
					yield break;
				}
				TextDocument.ITextDocument document = null;
				try
				{
					document = TextEditor.GetTextDocument(false);
				}
				catch
				{
				}
				if (document == null)
				{
					yield break;
				}
				foreach (MessageIndication indication in MessageIndications)
				{
					if ((indication.Length >= 0) && (predicate(indication)))
					{
						if ((indication.Offset >= 0) && (indication.Offset < document.Length))
						{
							int indicationStartLine = 0;
							int indicationEndLine = 0;
							try
							{
								indicationStartLine = document.FindLineByOffset(indication.Offset);
								indicationEndLine = document.FindLineByOffset(indication.Offset + indication.Length);
							}
							catch
							{
								continue;
							}
							if ((indicationStartLine <= physicalLine) && (physicalLine <= indicationEndLine))
							{
								yield return indication;
							}
						}
					}
				}
			}
		}

		private bool Enabled
		{
			get
			{
				return SmartCodingOptionsHelper.EnablePreCompileCheck;
			}
		}

		/// <summary>
		/// Returns the first indication in ascending Severity order whose range contains offset,
		/// both ends inclusive; one at offset 10 with length 5 matches offsets 10 to 15. Returns
		/// null under inline monitoring or with the option off.
		/// </summary>
		public MessageIndication GetMessageIndication(int offset)
		{
			if ((TextEditor.InlineMonitoring != null) || (!Enabled))
			{
				return null;
			}

			foreach (MessageIndication indication in MessageIndications.OrderBy(p => p.Severity))
			{
				if (indication.Offset <= offset && offset <= indication.Offset + indication.Length)
				{
					return indication;
				}
			}

			return null;
		}

		/// <summary>
		/// Messages for other objects or projects, info severities or unknown categories give null
		/// from Create and are ignored.
		/// </summary>
		private void OnMessageAdded(IMessageCategory category, IMessage message)
		{
			MessageIndication indication = MessageIndication.Create(message, category, TextEditor);
			if (indication != null)
			{
				MessageIndications.Add(indication);
				_requiresInvalidation = true;
			}
		}

		/// <summary>
		/// Removes matching markers of the kind owned by the category: precompile markers for the
		/// precompile category, the others for compile and static analysis; other categories leave
		/// the list untouched.
		/// </summary>
		private void OnMessagesRemoved(object sender, MessagesRemovedEventArgs args)
		{
			var catGuid = TypeGuidAttribute.FromObject(args.Category).Guid;
			if(catGuid == GUID_PRECOMPILEMESSAGECATEGORY)
			{
				MessageIndications.RemoveAll(mi => mi.Precompile && args.Match(mi.Message));
				_requiresInvalidation = true;
			}
			else if(catGuid == GUID_COMPILEMESSAGECATEGORY || catGuid == GUID_STATICANALYSISMESSAGECATEGORY)
			{
				MessageIndications.RemoveAll(mi => !mi.Precompile && args.Match(mi.Message));
				_requiresInvalidation = true;
			}
		}
		private void OnMessagesCleared(IMessageCategory category)
		{
			var catGuid = TypeGuidAttribute.FromObject(category).Guid;
			if (catGuid == GUID_PRECOMPILEMESSAGECATEGORY)
			{
				MessageIndications.RemoveAll(mi => mi.Precompile);
				_requiresInvalidation = true;
			}
			else if (catGuid == GUID_COMPILEMESSAGECATEGORY || catGuid == GUID_STATICANALYSISMESSAGECATEGORY)
			{
				MessageIndications.RemoveAll(mi => !mi.Precompile);
				_requiresInvalidation = true;
			}
		}

		/// <summary>
		/// Every compile and static-analysis marker is dropped on an insert, only precompile
		/// markers are shifted, and a save is requested for the next tick.
		/// </summary>
		private void OnSynEdControlContentInserted(object sender, ContentChangedEventArgs e)
		{
			MessageIndications.RemoveAll(p => !p.Precompile);
			foreach (MessageIndication indication in MessageIndications)
			{
				indication.HandleTextInserted(e.Offset, e.Length, TextEditor);
			}
			
			_requiresUpdateLanguageModel = true;
		}

		private void OnSynEdControlContentRemoved(object sender, ContentChangedEventArgs e)
		{
			MessageIndications.RemoveAll(p => !p.Precompile);
			foreach (MessageIndication indication in MessageIndications)
			{
				// Markers lying wholly inside the removed range are left unchanged; every other
				// marker is shifted or shortened.
				if (indication.Offset < e.Offset || indication.Offset + indication.Length > e.Offset + e.Length)
				{
					indication.HandleTextRemoved(e.Offset, e.Length, TextEditor);
				}
			}

			_requiresUpdateLanguageModel = true;
		}

		/// <summary>
		/// Clears the too-slow flag and runs the tick work at once on the calling thread, so the
		/// pending repaint and the save happen now.
		/// </summary>
		internal void ForceUpdate()
		{
			_requiresUpdateLanguageModel = true;
			_updateLanguageModelTakesTooLong = false;
			OnTimerTick(null, null);
		}

		internal void ResetTimeout()
		{
			_updateLanguageModelTakesTooLong = false;
		}
		
		/// <summary>
		/// Repaint comes first, then the save; the save pass is timed with wall-clock ticks and, if
		/// it exceeds _timeOut, later edits no longer trigger saves.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			if (_requiresInvalidation)
			{
				_requiresInvalidation = false;
				if ((TextEditor.SynEdControl != null) && (TextEditor.SynEdControl.TextArea != null))
				{
					TextEditor.SynEdControl.TextArea.Invalidate();
				}
			}

			if (_requiresUpdateLanguageModel)
			{
				_requiresUpdateLanguageModel = false;
				if (!_updateLanguageModelTakesTooLong)
				{
					long start = DateTime.Now.Ticks;
					foreach (IEditor editor in APEnvironment.Engine.EditorManager.GetEditors(TextEditor.ProjectHandle, TextEditor.ObjectGuid))
					{
						APEnvironment.Engine.EditorManager.SaveEditor(editor, true);
					}

					if (DateTime.Now.Ticks - start > _timeOut)
					{
						_updateLanguageModelTakesTooLong = true;
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// A marker over a document character range, built from one message and adjusted as text
	/// changes; Normalize keeps Offset and Length within the document.
	/// </summary>
	public class MessageIndication
	{
		#region Private members
		/// <summary>
		/// True for the info kinds, which get no indication; warnings and errors do.
		/// </summary>
		private static readonly Predicate<IMessage> _declineMessagePredicate = 
			p => p.Severity == Severity.Info || p.Severity == Severity.VerboseInfo || p.Severity == Severity.PreInfo;
		#endregion

		#region Properties
		public int Offset { get; private set; }

		public int Length { get; private set; }

		public string Text { get; private set; }

		public Severity Severity { get; private set; }

		public bool Precompile { get; private set; }

		public Guid ObjectGuid { get; private set; }

		public IMessage Message { get; private set; }
		#endregion

		#region Functions
		private MessageIndication()
		{
		}

		/// <summary>
		/// Returns null unless the message belongs to the editor's project (or has project handle
		/// -1) and object, comes from one of the three known categories, is not info-level, and its
		/// line id is found in the document. The offset is the line start plus the message column,
		/// capped at the document length; the length is raised to at least 0 and cut so the range
		/// ends at the document end.
		/// </summary>
		public static MessageIndication Create(IMessage message, IMessageCategory category, IECTextEditor editor)
		{
			if (message.ProjectHandle != editor.ProjectHandle && message.ProjectHandle != -1)
			{
				return null;
			}
			if (message.ObjectGuid != editor.ObjectGuid)
			{
				return null;
			}
			var catGuid = TypeGuidAttribute.FromObject(category).Guid;
			bool precompile;
			if (catGuid == MessageIndicationController.GUID_COMPILEMESSAGECATEGORY || catGuid == MessageIndicationController.GUID_STATICANALYSISMESSAGECATEGORY)
			{
				precompile = false;
				if (_declineMessagePredicate(message))
				{
					return null;
				}
			}
			else if (catGuid == MessageIndicationController.GUID_PRECOMPILEMESSAGECATEGORY)
			{
				precompile = true;
				if (_declineMessagePredicate(message))
				{
					return null;
				}
			}
			else
			{
				return null;
			}

			TextDocument.ITextDocument document = null;
			try
			{
				document = editor.GetTextDocument(false);
			}
			catch
			{
			}

			if (document == null)
			{
				return null;
			}

			int line = document.FindLineById(message.Position);
			if (line < 0)
			{
				return null;
			}

			MessageIndication indication = new MessageIndication();
			indication.Offset = Math.Min(document.GetLineStartOffset(line) + message.PositionOffset, document.Length);
			indication.Length = Math.Max(message.Length, (short)0);
			if (indication.Offset + indication.Length > document.Length)
			{
				indication.Length = document.Length - indication.Offset;
			}
			// Line breaks and tabs become spaces and one pass halves double spaces, so a run of
			// three spaces still leaves two.
			indication.Text = message.Text
				.Replace("\r\n", " ")
				.Replace("\r", " ")
				.Replace("\n", " ")
				.Replace("\t", " ")
				.Replace("  ", " ");
			// Text longer than 80 characters is cut to 80 and marked with " [...]", giving at most
			// 86 characters.
			if (indication.Text.Length > 80)
			{
				indication.Text = indication.Text.Substring(0, 80) + " [...]";
			}
			indication.Severity = message.Severity;
			indication.Precompile = precompile;
			indication.ObjectGuid = message.ObjectGuid;
			indication.Message = message;
			return indication;
		}

		/// <summary>
		/// Insertion at or before the start moves the marker; insertion inside it or at its end
		/// grows it; later insertions change nothing. With Offset 10 and Length 5, inserting 3
		/// characters at 10 gives Offset 13, while inserting them at 12 gives Length 8.
		/// </summary>
		public void HandleTextInserted(int offset, int length, IECTextEditor editor)
		{
			if (offset <= this.Offset)
			{
				this.Offset += length;
			}
			else if (offset <= this.Offset + this.Length)
			{
				this.Length += length;
			}
			Normalize(editor);
		}

		/// <summary>
		/// Removal starting at or before the start moves the marker back by the whole removed
		/// length; removal starting inside it or at its end shortens it by that length. With Offset
		/// 10 and Length 5, removing 2 at 4 gives Offset 8, and removing 2 at 12 gives Length 3.
		/// </summary>
		public void HandleTextRemoved(int offset, int length, IECTextEditor editor)
		{
			if (offset <= this.Offset)
			{
				this.Offset -= length;
			}
			else if (offset <= this.Offset + this.Length)
			{
				this.Length -= length;
			}
			Normalize(editor);
		}

		/// <summary>
		/// Caps Offset at the document length and keeps Length between 0 and the distance to the
		/// document end; nothing changes when the document is unavailable.
		/// </summary>
		private void Normalize(IECTextEditor editor)
		{
			TextDocument.ITextDocument document = null;
			try
			{
				document = editor.GetTextDocument(false);
			}
			catch
			{
			}
			if (document == null)
			{
				return;
			}

			this.Offset = Math.Min(this.Offset, document.Length);
			this.Length = Math.Max(this.Length, 0);
			if (this.Offset + this.Length > document.Length)
			{
				this.Length = document.Length - this.Offset;
			}
			this.Length = Math.Max(this.Length, 0);
		}
		#endregion
	}
}
