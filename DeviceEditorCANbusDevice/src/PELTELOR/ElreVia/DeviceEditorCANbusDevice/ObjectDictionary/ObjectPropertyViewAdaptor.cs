using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Represents an object holder in a fashion that it can be handed over to the canfieldpropertyviewprovider
    /// </summary>
    /// <remarks>This class serves as an adaptor between IODObject instances and all related logic and the view</remarks>
    internal class ObjectPropertyViewAdaptor : IODObjectPropertyViewAdaptor
    {
        /// <summary>
        /// Holds the merged view of all edited objects: only keys every object has, with differing
        /// values shown empty.
        /// </summary>
        private readonly Controls.PropertyGridHelper.PropertyContainer _PropertyList;
        private readonly Controls.ODView _view;
        // Used to replace pattern indexes in custom config values
        private readonly System.Text.RegularExpressions.Regex _subindexRegex = new System.Text.RegularExpressions.Regex("{subindex}", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Both placeholders are matched case-insensitively, so "{Count}" and "{COUNT}" are
        /// replaced as well.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex _countRegex = new System.Text.RegularExpressions.Regex("{count}", System.Text.RegularExpressions.RegexOptions.IgnoreCase);


        /// <summary>
        /// Creates new view instance to display object(s)
        /// </summary>
        /// <param name="view">The view representing the configuration</param>
        /// <param name="lObjects">The object(s) to edit</param>
        internal ObjectPropertyViewAdaptor(Controls.ODView view, List<IODObject> lObjects)
        {
            _view = view;
            _PropertyList = new Controls.PropertyGridHelper.PropertyContainer();
            this.lObjects = lObjects;
            _PropertyList.PropertyValueChanging += new Controls.PropertyGridHelper.PropertyValueChangingHandler(OnPropertyValueChanging);
        }

        private List<IObjectPropertyHolder> _lObjects = new List<IObjectPropertyHolder>();

        /// <summary>
        /// Gets the object(s) which are edited
        /// </summary>
        /// <remarks>
        /// If more than one object is edited some may not be showed in the view and e.g.
        /// Conflict checking may not work
        /// </remarks>
        public List<IODObject> lObjects
        {
            get
            {
                // Returns a new list on each call, so adding to or removing from it does not
                // change the edited set.
                return _lObjects.ConvertAll(new Converter<IObjectPropertyHolder, IODObject>(p => p.Object));
            }
            set
            {
                // Appends to the existing holders instead of replacing them, then rebuilds the
                // merged properties from all of them.
                foreach (IODObject obj in value)
                {
                    _lObjects.Add(new ObjectPropertyHolder(obj, this));
                }
                InitProperties();
            }
        }

        private bool _bPropertiesInvalid = true;

        /// <summary>
        /// Gets the list of properties of the specified object(s)
        /// </summary>
        public Controls.PropertyGridHelper.PropertyContainer Properties
        {
            get
            {
                // Rebuilt lazily: a holder change only sets the flag, and the next read pays for
                // the rebuild.
                if (_bPropertiesInvalid)
                {
                    InitProperties();
                }
                return _PropertyList;
            }
        }

        /// <summary>
        /// (Re-)Creates the list of ui object properties for the managed object(s)
        /// </summary>
        private void InitProperties()
        {
            bool bFirst = true;
            // Always rebuilt from scratch, so keys removed in an earlier pass come back if the
            // objects changed.
            _PropertyList.Clear();
            // The first holder gives the starting set; each further holder can only narrow it,
            // never add keys.
            foreach (ObjectPropertyHolder holder in _lObjects)
            {
                if (bFirst)
                {
                    Controls.PropertyGridHelper.PropertyContainer cust_prop = holder.Properties;
                    foreach (Controls.PropertyGridHelper.CustomProperty c_item in cust_prop.Values)
                    {
                        //Property List only show properties of one object
                        //if more then one object, index and subindex are not shown
                        if (_lObjects.Count > 1 && (c_item.Key == (uint)ObjectPropertyKeys.INDEX_KEY || c_item.Key == (uint)ObjectPropertyKeys.SUBINDEX_KEY))
                            continue;
                        _PropertyList.Add(c_item);
                    }
                    bFirst = false;
                }
                else
                {
                    List<uint> lToRemove = new List<uint>();
                    Controls.PropertyGridHelper.PropertyContainer temp = holder.Properties;
                    foreach (uint key in _PropertyList.Keys)
                    {
                        if (!temp.Keys.Contains(key))
                        {
                            lToRemove.Add(key);
                            continue;
                        }
                        // Read-only on any one object makes the merged property read-only for all
                        // of them.
                        if (temp[key].IsReadOnly)
                        {
                            _PropertyList[key].IsReadOnly = true;
                        }
                        if (!object.Equals(_PropertyList[key].Value, temp[key].Value))
                        {
                            // Differing values are shown as empty, e.g. default values "1" and "2"
                            // on two objects show as blank.
                            _PropertyList[key].Value = null;
                        }
                    }
                    foreach (uint key in lToRemove)
                    {
                        // Removed after the loop because the key collection cannot be changed
                        // while it is being enumerated.
                        _PropertyList.Remove(key);
                    }
                }
                if (_PropertyList.Count == 0)
                {
                    // Once no key is shared, later holders cannot add one back, so the rest are
                    // skipped.
                    break;
                }
            }
            _bPropertiesInvalid = false;
        }

        /// <summary>
        /// Checks the new object property value for conflicts and if it is valid and changes it in all object instances
        /// </summary>
        /// <remarks>
        /// Since this method contains some hack for the property value if subindex has to be changed, the code usually should not 
        /// rely on the passed new value
        /// </remarks>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event details containing the new property value</param>
        private void OnPropertyValueChanging(object sender, Controls.PropertyGridHelper.PropertyValueChangingArgs e)
        {
            // Used only for non-string properties; string values are rebuilt per holder from the
            // possibly normalized e.NewValue.
            object newValue = e.NewValue;
            Dictionary<IObjectPropertyHolder, List<Conflict>> dConflicts = new Dictionary<IObjectPropertyHolder, List<Conflict>>();
            Dictionary<Conflicts, uint> dConflictCount = new Dictionary<Conflicts, uint>();
            Dictionary<Conflicts, Controls.FormConflictedObject> dConflictDialogs = new Dictionary<Conflicts, Controls.FormConflictedObject>();
            try
            {
                //first pass: check and abort if conflict is invalid
                foreach (IObjectPropertyHolder holder in _lObjects)
                {
                    // Permission is checked for every object before any is modified, so one denied
                    // object cancels the whole change.
                    if (_view != null && !_view.CheckPermission(holder.Object))
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Check string value
                    if (holder.Object is ISimpleObject)
                    {
                        ISimpleObject simple = holder.Object as ISimpleObject;
                        //string value should be normalized
                        if (e.Property.Key == (uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY &&
                            simple.DataType == DataTypes.VISIBLE_STRING)
                        {
                            // Written back into the event so the conflict test below and the apply
                            // pass both see the normalized string.
                            e.NewValue = StringNormalizer.Normalize(e.NewValue as string);
                        }
                    }

                    List<Conflict> conflicted = holder.TestObjectChange((ObjectPropertyKeys)e.Property.Key, e.NewValue);
                    if (conflicted.Count > 0)
                    {
                        dConflicts.Add(holder, conflicted);
                        foreach (Conflict conflict in conflicted)
                        {
                            if (!dConflictCount.ContainsKey(conflict.eType))
                            {
                                dConflictCount.Add(conflict.eType, 1);
                            }
                            else
                            {
                                dConflictCount[conflict.eType]++;
                            }
                        }
                    }

                    // Checked after each holder because the counts accumulate; an invalid value on
                    // any object stops before anything is changed.
                    if (dConflictCount.ContainsKey(Conflicts.INVALID_VALUE))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                try
                {
                    // Indicate structural modifications
                    if (_view != null)
                    {
                        // Paired with EndUpdate in the finally below, so an exception cannot leave
                        // the view in update mode.
                        _view.BeginUpdate();
                    }
                    //second pass, show conflicts to user(s) for resolution and save if it is ok
                    foreach (ObjectPropertyHolder holder in _lObjects)
                    {
                        List<Conflict> lConflicts;
                        bool bAbort = false;
                        if (dConflicts.TryGetValue(holder, out lConflicts))
                        {
                            foreach (Conflict conflict in lConflicts)
                            {
                                Controls.FormConflictedObject diag;
                                // One dialog per conflict type, reused across holders for the
                                // whole change and disposed at the end.
                                if (!dConflictDialogs.ContainsKey((Conflicts)conflict.eType))
                                {
                                    diag = new Controls.FormConflictedObject();
                                    dConflictDialogs.Add((Conflicts)conflict.eType, diag);
                                }
                                else
                                {
                                    diag = dConflictDialogs[conflict.eType];
                                }

                                // The count passed is how many conflicts of this type are still to
                                // come, e.g. three duplicates show 3, then 2, then 1.
                                DialogResult result = diag.ShowConflictedObjectDialog(conflict.eType, conflict.conflictedObject, dConflictCount[conflict.eType], APEnvironment.FrameForm);
                                dConflictCount[conflict.eType]--;

                                // Cancel change, but don't display an error dialog
                                if (result == DialogResult.No)
                                {
                                    // A No answer skips only this holder; the remaining holders
                                    // are still tested and changed.
                                    bAbort = true;
                                    e.Cancel = true;
                                    break;
                                }
                            }
                        }
                        if (!bAbort)
                        {
                            if (e.Property.DataType == typeof(string))
                            {
                                string s = e.NewValue as string;

                                // Placeholders are resolved per object: with three objects,
                                // "Name_{count}" becomes "Name_1", "Name_2" and "Name_3", and
                                // "Sub{subindex}" on sub-index 5 becomes "Sub5".
                                s = _subindexRegex.Replace(s, holder.Object.SubIndex.ToString());
                                s = _countRegex.Replace(s, (_lObjects.IndexOf(holder) + 1).ToString());
                                newValue = s;
                            }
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
                // Any exception cancels the event, but objects already changed before it stay
                // changed.
                e.Cancel = true;
            }
            finally
            {
                // Runs on every exit, including the early returns of the first pass.
                foreach (Controls.FormConflictedObject diag in dConflictDialogs.Values)
                {
                    diag.Dispose();
                }
            }
        }

        /// <summary>
        /// Invalidates the contained properties
        /// </summary>
        /// <remarks>
        /// Do not call this method from outside
        /// </remarks>
        /// <param name="holder">The holder for which the properties have been changed</param>
        public void OnObjectHolderChanged(IObjectPropertyHolder holder)
        {
            // Only marks the merged list stale; it is rebuilt on the next read of Properties.
            _bPropertiesInvalid = true;
        }

        public Controls.ODView view => _view;
    }
}
