/*
 * Wraps a KindOfTask value together with a disabled flag and supplies the text shown for it.
 * Equality and the hash code depend only on the kind, so two items with the same kind but
 * different flags compare equal. ToString maps each kind to a resource key and looks up the
 * localized text through the engine's resource manager.
 */
using System;
using System.Diagnostics;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.TaskEditor {
	internal class CBTypeItem {
		KindOfTask _type;
		bool _bDisabled;

		public CBTypeItem(KindOfTask type) {
			_type = type;
			_bDisabled = false;
		}

		public CBTypeItem(KindOfTask type, bool bDisabled) {
			_type = type;
			_bDisabled = bDisabled;
		}

		public KindOfTask Type {
			get {
				return _type;
			}
		}

		public bool Disabled {
			get {
				return _bDisabled;
			}
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// The runtime types must match exactly, so a subclass instance never equals a base
			// instance, even when both hold the same kind.
			if (!obj.GetType().Equals(this.GetType())) {
				return false;
			}
			return (((CBTypeItem)obj)).Type == _type;
		}

		public override int GetHashCode() {
			return (int)_type;
		}

		public override string ToString() {
			string res = "";
			switch (_type) {
				case KindOfTask.Cyclic:
					res = "TaskTypeCyclic";
					break;
				case KindOfTask.Event:
					res = "TaskTypeEvent";
					break;
				case KindOfTask.External:
					res = "TaskTypeExternal";
					break;
				case KindOfTask.Freewheeling:
					res = "TaskTypeFreewheeling";
					break;
				case KindOfTask.Status:
					res = "TaskTypeStatus";
					break;
				default:
					Debug.Assert(false, "Unknown kind of task: " + _type);
					break;
			}
			return SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), res);
		}
	}
}
