/*
 * Factory that the object framework uses to describe and create unit-conversion objects. It
 * reports name, description, icons and the wizard page. Creation goes through the component
 * manager by GUID. The same parent rule as Relationships decides where the object may be placed.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ApplicationObject;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{3017336F-46C2-4D41-B1B6-6D15D5EC4C1E}")]
    class UnitConversionObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Created once per factory instance. WizardPage and ObjectNameControl both return this
        /// same page.
        /// </summary>
        private UnitConversionWizardPage _wizardPage = new UnitConversionWizardPage();

        /////////////////////////////////////////////////////////////////////////////////////////////////
        // IObjectFactory region
        public Guid Namespace
        {
            get { return Guids.NamespaceGuid; }
        }

        public string Name
        {
            get { return Strings.UnitConversion; }
        }

        public string Description
        {
            get { return Strings.UnitConversionDescription; }
        }

        public Icon SmallIcon
        {
            get
            { return Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionObject.Resources.UnitConversion_Editor.ico"); }
               
        }

        public Icon LargeIcon
        {
            get 
            { return Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionObject.Resources.UnitConversion_EditorLarge.ico"); }
        }


        public System.Windows.Forms.Control WizardPage
        {
            get { return _wizardPage; }
        }


        public Control ObjectNameControl
        {
            get { return _wizardPage.ObjectNameControl; }
        }


        /// <summary>
        /// Base string from which new object names are formed.
        /// </summary>
        public string ObjectBaseName
        {
            get { return "UnitConversion"; }
        }


        public IObject Create()
        {
            // The instance registered under Guids.UnitConversionObject is cast directly, so a
            // registered type that isn't UnitConversionObject throws InvalidCastException.
            return (UnitConversionObject)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionObject);
        }


        /// <summary>
        /// No work is done after creation.
        /// </summary>
        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }


        /// <summary>
        /// Batch arguments are ignored. Creation is identical to the parameterless Create.
        /// </summary>
        public IObject Create(string[] stBatchArguments)
        {
            return this.Create();
        }


        public Type ObjectType
        {
            get { return typeof(UnitConversionObject); }
        }


        public Type[] EmbeddedObjectTypes
        {
            // Declares the generic list of IUnitConversionBase as an embedded type.
            get { return new Type[] {typeof(List<IUnitConversionBase>)}; }
        }


        /// <summary>
        /// A null parent is accepted. Otherwise the parent must implement IApplicationObject. This
        /// matches Relationships.AcceptsParentObject.
        /// </summary>
        public bool AcceptsParentObject(IObject parentObject)
        {
            if(parentObject != null) 
            {
                if(ReflectionHelper.CheckImplementsInterface(parentObject, typeof(IApplicationObject).FullName))
                    return true;
            }
            else
                return true;
           
            return false;
        }
        /////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
