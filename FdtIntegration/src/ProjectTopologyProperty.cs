/*
 * Stores engineering data byte arrays under string keys as a persistable object property, and
 * exposes them through the non-generic IDictionary over an inner Dictionary<string, byte[]>. The
 * four-argument constructor builds its key by joining the top-level object Guid, the device object
 * Guid and the DTM id with dots. Add silently ignores keys that are not strings and values that
 * are not byte arrays, and the indexer setter never overwrites a key that already exists.
 * Enumeration goes through ProjectTopologyEnumerator, which wraps the inner dictionary's own
 * enumerator. The serialization override makes the dictionary use the legacy collection format
 * when it is forced or when the archive targets a version below 3.5.1.0.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.FdtIntegration
{
   [TypeGuid("{C2D9095A-7DAA-45c4-A16D-DE27DB9AED5A}")]
   [StorageVersion("3.4.1.0")]
   public class ProjectTopologyProperty : GenericObject2, IDictionary, IObjectProperty
   {
      /// <summary>
      /// The serialization name must stay equal to the string tested in
      /// IsCompatibilitySerializationMember, or the legacy format switch no longer applies to this
      /// field.
      /// </summary>
      [DefaultSerialization("ProjectTopologyDictionary")]
      [StorageVersion("3.4.1.0")]
      [DefaultDuplication(DuplicationMethod.Copy)]
      private Dictionary< string, byte[] > _dictProjectTopology = new Dictionary< string, byte[] >();
      public ProjectTopologyProperty()
      {
      }
      /// <summary>
      /// For example, the arguments "T", "D" and "X" store engineeringData under the key "T.D.X".
      /// </summary>
      public ProjectTopologyProperty( string stTopLevelObjectGuid, string stDeviceObjectGuid, string stDtmID, byte[] engineeringData )
      {
         _dictProjectTopology.Add( stTopLevelObjectGuid + "." + stDeviceObjectGuid + "." + stDtmID, engineeringData );
      }
      /// <summary>
      /// Returns the live dictionary, so callers can change the stored entries through it.
      /// </summary>
      public Dictionary< string, byte[] > ProjectTopologyDictionary
      {
         get
         {
            return _dictProjectTopology;
         }
      }

      #region IDictionary implementation

      /// <summary>
      /// A string key that is already present makes Dictionary.Add throw ArgumentException.
      /// </summary>
      public void Add( Object key, Object value )
      {
         if( key is String && value is byte[] )
         {
            _dictProjectTopology.Add( (string)key, (byte[])value );
         }
      }

      public void Clear()
      {
         _dictProjectTopology.Clear();
      }

      public bool Contains( Object key )
      {
         return( key is String && _dictProjectTopology.ContainsKey( (string)key ));
      }

      public IDictionaryEnumerator GetEnumerator()
      {
         return new ProjectTopologyEnumerator( _dictProjectTopology );
      }

      public bool IsFixedSize
      {
         get
         {
            return false;
         }
      }

      public bool IsReadOnly
      {
         get
         {
            return true;
         }
      }

      public ICollection Keys
      {
         get
         {
            return _dictProjectTopology.Keys;
         }
      }

      public void Remove( Object key )
      {
         if( key is String && _dictProjectTopology.ContainsKey( (string)key ))
         {
            _dictProjectTopology.Remove( (string)key );
         }
      }

      public ICollection Values
      {
         get
         {
            return _dictProjectTopology.Values;
         }
      }

      public Object this[ Object key ]
      {
         get
         {
            // The getter returns the stored byte array, or null for a missing key or a non-string
            // key.
            if( key is String )
            {
               foreach( DictionaryEntry entry in (IDictionary)_dictProjectTopology )
               {
                  if( key.Equals( entry.Key ) )
                  {
                     return entry.Value;
                  }
               }
            }
            return null;
         }
         // A key that is already stored keeps its old value, so this setter can only add new
         // entries. A value that is not a byte array throws InvalidCastException, while null is
         // stored as null.
         set
         {
            if( key is String )
            {
               if( _dictProjectTopology.ContainsKey( (string)key ) == true )
               {
                  return;
               }
               _dictProjectTopology.Add( (string)key, (byte[])value );
            }
         }
      }


      #endregion

      #region ICollection implementation

      /// <summary>
      /// Writes one DictionaryEntry per stored pair, starting at index, and the array must have
      /// room for Count more items or SetValue throws.
      /// </summary>
      public void	CopyTo	(	System.Array	array,
      int index	)
      {
         foreach( DictionaryEntry entry in (IDictionary)_dictProjectTopology )
         {
            array.SetValue( entry, index );
            index++;
         }
      }

      public int Count
      {
         get
         {
            return _dictProjectTopology.Count;
         }
      }

      public bool IsSynchronized
      {
         get
         {
            return false;
         }
      }

      public Object SyncRoot
      {
         get
         {
            return null;
         }
      }
      #endregion

      #region IEnumerable implementation

      System.Collections.IEnumerator IEnumerable.GetEnumerator()
      {
         return new ProjectTopologyEnumerator( _dictProjectTopology );
      }
      #endregion

      public override GenericCollectionSerializationMode? GetGenericCollectionSerializationMode( String valueName, IArchiveVersionInfo info, Boolean forceLegacy, IArchiveReporter reporter )
      {
         if( IsCompatibilitySerializationMember(valueName) == true )
         {
            if( forceLegacy == true || IsCompatibilitySerializationVersion( info ) == true )
            {
               return GenericCollectionSerializationMode.Legacy;
            }
         }
         return base.GetGenericCollectionSerializationMode( valueName, info, forceLegacy, reporter );
      }

      private Boolean IsCompatibilitySerializationMember( String valueName )
      {
         return String.Equals( valueName, "ProjectTopologyDictionary" );
      }

      private Boolean IsCompatibilitySerializationVersion( IArchiveVersionInfo info )
      {
         // A null info never counts as an old target version.
         return ( info != null && (Version)info.GetTargetVersion( this ) < new Version( 3, 5, 1, 0 ) );
      }

   }

   /// <summary>
   /// Wraps the dictionary's non-generic enumerator, whose Current is a boxed DictionaryEntry,
   /// which is why Entry, Key and Value can cast Current directly.
   /// </summary>
   internal class ProjectTopologyEnumerator : IDictionaryEnumerator
   {
      private IEnumerator _enumerator;

      internal ProjectTopologyEnumerator( IDictionary dict )
      {
         _enumerator = dict.GetEnumerator();
      }

      #region Implementation of IDictionaryEnumerator
      public DictionaryEntry Entry
      {
         get { return (DictionaryEntry)Current; }
      }

      public object Key
      {
         get { return ((DictionaryEntry)Current).Key; }
      }

      public object Value
      {
         get { return ((DictionaryEntry)Current).Value; }
      }

      #endregion

      #region IEnumerator implementation
      public object Current
      {
         get { return _enumerator.Current; }
      }

      public bool MoveNext()
      {
         return _enumerator.MoveNext();
      }

      /// <summary>
      /// Reset is passed straight to the wrapped enumerator.
      /// </summary>
      public void Reset()
      {
         _enumerator.Reset();
      }
   #endregion
   }

}
