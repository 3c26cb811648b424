/*
 * Pairs one DTM id with a single engineering data byte array as a persistable object property.
 * Both fields are serialized under the names in their attributes and are copied when the object is
 * duplicated. The DTM id can only be set through the constructor, while EngineeringData can be
 * replaced later. The default constructor leaves both fields null.
 */
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.FdtIntegration
{
   [TypeGuid("{D73E7B0B-6978-4776-AE28-DF225708B721}")]
   [StorageVersion("3.3.0.0")]
   public class TopologyObjectProperty : GenericObject2, IEngineeringDataObjectProperty
   {
      [DefaultSerialization("DtmId")]
      [StorageVersion("3.3.0.0")]
      [DefaultDuplication(DuplicationMethod.Copy)]
      private string _stDtmId = null;

      [DefaultSerialization("EngineeringData")]
      [StorageVersion("3.3.0.0")]
      [DefaultDuplication(DuplicationMethod.Copy)]
      private byte[] _engineeringData = null;

      public TopologyObjectProperty()
      {
      }

      public TopologyObjectProperty( string stDtmId, byte[] engineeringData )
      {
         _stDtmId = stDtmId;
         _engineeringData = engineeringData;
      }

      public string DtmId
      {
         get
         {
            return _stDtmId;
         }
      }

      /// <summary>
      /// The setter stores the array reference as given, and nothing here copies the array.
      /// </summary>
      public byte[] EngineeringData
      {
         get
         {
            return _engineeringData;
         }
         set
         {
            _engineeringData = value;
         }
      }
   }
}
