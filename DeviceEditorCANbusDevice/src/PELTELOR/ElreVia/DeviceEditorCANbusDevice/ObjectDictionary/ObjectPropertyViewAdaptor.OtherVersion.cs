using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Shows one or more object dictionary entries as one property set in the grid. Each edit is
	/// applied to every entry, and conflicts are confirmed first.
	/// </summary>
	internal class ObjectPropertyViewAdaptor : IODObjectPropertyViewAdaptor
	{
		private PropertyContainer _PropertyList;
		/// <summary>
		/// Placeholders in string values. They match case-insensitively, so "{SubIndex}" is also
		/// replaced, and they are expanded per entry when a string property is edited.
		/// </summary>
		private Regex _subindexRegex = new Regex("{subindex}", RegexOptions.IgnoreCase);
		private Regex _countRegex = new Regex("{count}", RegexOptions.IgnoreCase);		
		private ODView _view;
		
		internal ObjectPropertyViewAdaptor(ODView view, List<IODObject> lObjects)
		{
			_view = view;
			_PropertyList = new PropertyContainer();
			this.lObjects = lObjects;
			_PropertyList.PropertyValueChanging += OnPropertyValueChanging;
		}

		/// <summary>
		/// Each entry is wrapped in a holder that reports object replacements back to this adaptor.
		/// The getter returns the entries in holder order.
		/// </summary>
		public List<IODObject> lObjects
		{
			set
			{
				foreach (IODObject newObj in value)
				{
					_lObjects.Add(new ObjectPropertyHolder(newObj, this));
				}
				InitProperties();
			}
			get
			{
				List<IODObject> ret = new();
				foreach(ObjectPropertyHolder holder in _lObjects)
				{
					ret.Add(holder.Object);
				}
				return ret;
			}
		}
		private List<IObjectPropertyHolder> _lObjects = new();
		

		/// <summary>
		/// The merged set is rebuilt lazily after a holder reports that its object was replaced.
		/// </summary>
		public PropertyContainer Properties
		{
			get
			{
				if (_bPropertiesInvalid )
				{
					InitProperties();
				}

				return _PropertyList;
			}
		}
		private bool _bPropertiesInvalid = true;

		/// <summary>
		/// Merges the properties of all holders. The first holder supplies the keys; each later
		/// holder removes keys it lacks, forces read-only where its entry is read-only, and blanks
		/// values that differ. With more than one entry, index and subindex are left out, since one
		/// address cannot be shared by several entries.
		/// </summary>
		private void InitProperties()
		{
			bool bFirst = true;
			_PropertyList.Clear();

			foreach(ObjectPropertyHolder oph in _lObjects)
			{
				if (bFirst)
				{
					// Handle the first one. Simply add all Properties to the PropertyContainer.
					foreach (CustomProperty prop in oph.Properties.Values)
					{
						if (_lObjects.Count <= 1 || (prop.Key != (uint)ObjectPropertyKeys.INDEX_KEY
							&& prop.Key != (uint)ObjectPropertyKeys.SUBINDEX_KEY))
						{
							_PropertyList.Add(prop);
						}
					}
					bFirst = false;
				}
				else
				{
					// For all others. We handle things that don't fit afterwards (f.e. different property types)

					List<uint> lToRemove = new();
					PropertyContainer propContainer = oph.Properties;

					foreach (uint propertyKey in _PropertyList.Keys)
					{
						// Test, if oph has a property with the key given from our first object. If not, then
						// remember it to be deleted later.
						if (!propContainer.Keys.Contains(propertyKey))
						{
							lToRemove.Add(propertyKey);
						}
						else
						{
							// If the property container of this Holder contains a read-only property, mark
							// the matching property in our main container read-only as well.
							if (propContainer[propertyKey].IsReadOnly)
								_PropertyList[propertyKey].IsReadOnly = true;

							// If the value is not the same, then set the value in our main container to null
							// So that treeview can display nothing
							if (!Object.Equals(_PropertyList[propertyKey].Value, propContainer[propertyKey].Value))
							{
								_PropertyList[propertyKey].Value = null;
							}
						}
					}

					// Do the actual removal
					foreach (uint iDelKey in lToRemove)
					{
						_PropertyList.Remove(iDelKey);
					}
				}
				// Later holders can only remove keys, never add them, so once none are left the
				// loop stops.
				if (_PropertyList.Count == 0)
					break; // Nothing in common at all.
			}
			_bPropertiesInvalid = false;
		}

		/// <summary>
		/// Runs in two passes. The first only checks every entry (permission, conflicts) and writes
		/// nothing. The second confirms the conflicts and applies the change entry by entry. A
		/// denied permission or an invalid value on any entry cancels the edit before anything is
		/// written.
		/// </summary>
		void OnPropertyValueChanging(object sender, PropertyValueChangingArgs e)
		{
			object newValue = e.NewValue;
			Dictionary<IObjectPropertyHolder, List<Conflict>> dictConflictsPerHolder = new();
			Dictionary<Conflicts, uint> dictconflictObjectsCountPerConflict = new(); //key can be used as a counter within the loop
			Dictionary<Conflicts, FormConflictedObject> dictConflictedObjectDialogsPerConflict = new();

			try
			{
				foreach (ObjectPropertyHolder holder in _lObjects)
				{

					if (_view != null)
					{
						if (!_view.CheckPermission(holder.Object))
						{
							e.Cancel = true;
							return;
						}
					}

					if(holder.Object is ISimpleObject simpleObject)
                    {
						if(e.Property.Key == (uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY
							&& simpleObject.DataType == DataTypes.VISIBLE_STRING)
                        {
							// The VISIBLE_STRING default value is normalised before it is tested,
							// and the normalised text is what later entries see.
							e.NewValue = StringNormalizer.Normalize(e.NewValue as string);
                        }
                    }

					List<Conflict> lConflicts = holder.TestObjectChange((ObjectPropertyKeys)e.Property.Key, e.NewValue);

					if (lConflicts.Count > 0) //Only add, if there is any conflict
					{
						dictConflictsPerHolder.Add(holder, lConflicts);

						//Count conflicts per type, only needed here
						foreach (Conflict item in lConflicts)
						{
							// Counts how many entries share each conflict type. The dialog shows
							// this count, and it drops by one per shown conflict: three duplicate
							// indexes show 3, then 2, then 1.
							if (!dictconflictObjectsCountPerConflict.ContainsKey(item.eType))
							{
								dictconflictObjectsCountPerConflict.Add(item.eType, 1);
							}
							else
							{
								dictconflictObjectsCountPerConflict[item.eType]++;
							}
						}
					}

                    // The count builds up across entries, so the first entry with an invalid value
                    // stops the test pass.
                    if (dictconflictObjectsCountPerConflict.ContainsKey(Conflicts.INVALID_VALUE))
                    {
						e.Cancel = true;
						return;
					}
				}

				try
				{
					if (_view != null)
					{
						// All writes sit between BeginUpdate and EndUpdate, and the finally
						// ensures EndUpdate also runs when a change throws.
						_view.BeginUpdate();
					}
					foreach (ObjectPropertyHolder holder in _lObjects)
					{

						List<Conflict> lObjectConflicts;
						bool canceled = false;

						if (dictConflictsPerHolder.TryGetValue(holder, out lObjectConflicts))
						{
							foreach (Conflict conflict in lObjectConflicts)
							{
								FormConflictedObject conflictedDialog;

								// Get FormConflictedObject from dictionary per ConflictType, to use it within following
								// object list. If it doesn't exist, create it.
								if (!dictConflictedObjectDialogsPerConflict.ContainsKey(conflict.eType))
								{
									conflictedDialog = new FormConflictedObject();
									dictConflictedObjectDialogsPerConflict.Add(conflict.eType, conflictedDialog);
								}
								else
								{
									conflictedDialog = dictConflictedObjectDialogsPerConflict[conflict.eType];
								}

								DialogResult result = conflictedDialog.ShowConflictedObjectDialog(conflict.eType, conflict.conflictedObject, dictconflictObjectsCountPerConflict[conflict.eType], APEnvironment.FrameForm);

								//The following objects will be decreased by one, if this object got the decision 'ok'
								dictconflictObjectsCountPerConflict[conflict.eType]--;

								// No skips this entry's remaining conflicts and its change; the
								// loop goes on with the next entry.
								if (result == DialogResult.No)     //Cancel no matter, if there are more conflicts
								{
									canceled = true;
									e.Cancel = true;
									break;
								}
							}
						}
						if (!canceled)
						{
							if (e.Property.DataType == typeof(string))
							{
								string strValue = e.NewValue as string;
								// {subindex} becomes the entry's own subindex, {count} its 1-based
								// position in the selection. "Out {count}" on three entries gives
								// "Out 1", "Out 2", "Out 3".
								strValue = _subindexRegex.Replace(strValue, holder.Object.SubIndex.ToString());
								strValue = _countRegex.Replace(strValue, (_lObjects.IndexOf(holder) + 1).ToString());
								newValue = strValue;
							}
							// e.Cancel is set from the result of each entry written, so the last
							// entry processed decides it.
							e.Cancel = !holder.DoObjectChange((ObjectPropertyKeys)e.Property.Key, newValue);
						}
					}
				}
				finally
				{
					if (_view != null)
					{
						_view.EndUpdate();
					}
				}
			}
			catch
			{
				e.Cancel = true;
			}
			finally
			{
				foreach (FormConflictedObject formObject in dictConflictedObjectDialogsPerConflict.Values)
				{
					formObject.Dispose();
				}
			}
		}

		/// <summary>
		/// Marks the merged properties stale; Properties rebuilds them on the next read.
		/// </summary>
		public void OnObjectHolderChanged(IObjectPropertyHolder holder)
		{
			_bPropertiesInvalid = true;
		}

		public ODView view
		{
			get 
			{
				return _view;
			}
		}
	}

	/// <summary>
	/// Wraps one entry, caches its properties and routes test and change calls to the strategy for
	/// its object kind.
	/// </summary>
	internal class ObjectPropertyHolder : IObjectPropertyHolder
	{
		private IODObject _obj;
		private IODObjectPropertyViewAdaptor _adaptor;
		private PropertyContainer _PropertyList;

		public ObjectPropertyHolder(IODObject obj, IODObjectPropertyViewAdaptor adaptor)
		{
			_obj = obj;
			_adaptor = adaptor;
		}

		public IODObject Object
		{
			set
			{
				_obj = value;
				// A replaced object, e.g. after an object type change, drops the cached properties
				// and makes the adaptor rebuild the merged set.
				_PropertyList = null;
				_adaptor.OnObjectHolderChanged(this);
			}
			get
			{
				return _obj;
			}
		}

		public PropertyContainer Properties
		{
			get
			{
				if (_PropertyList == null)
				{
					_PropertyList = Strategy.GetPropertyContainer(this);
				}

				return _PropertyList;
			}
		}

		/// <summary>
		/// Returns a new strategy on each call, and null for an object that is neither simple nor
		/// structured. Properties, TestObjectChange and DoObjectChange depend on it.
		/// </summary>
		public IODObjectPropertyAdaptorStrategy Strategy
		{
			get 
			{
				if (_obj is ISimpleObject)
				{
					return new SimpleObjectPropertyViewAdaptorStrategy();
				}
				else if (_obj is IStructuredObject)
				{
					return new StructuredObjectPropertyViewAdaptorStrategy();
				}
				return null;
			}
		}

		public List<Conflict> TestObjectChange(ObjectPropertyKeys eKey, object NewValue)
		{
			return Strategy.TestObjectChange(this, eKey, NewValue);
		}

		public bool DoObjectChange(ObjectPropertyKeys eKey, object NewValue)
		{
			return Strategy.DoObjectChange(this, eKey, NewValue);
		}

		public IODObjectPropertyViewAdaptor adaptor
		{
			get
			{
				return _adaptor;
			}
		}
	}
}
