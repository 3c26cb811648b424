using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Describes the ScriptManLibObject, extended object for library managers
    /// </summary>
    [ReleasedInterfaceAttribute, Extends("All library manager objects", "3.4.3.0", new Type[] { typeof(IScriptObject) })]
    public interface IScriptLibManObject : IScriptLibManObjectMarker
    {
        /// <summary>
        /// Gets a list of the short library references found in the content of the library manager.
        /// </summary>
        /// <param name="recursive">true if recursive=true (Default), false if only libs referenced by project</param>
        /// <returns>List with the names of the libraries</returns>
        IList<string> get_libraries([Optional] bool recursive);

        /// <summary>
        /// Adds a new library to the library manager.
        /// </summary>
        /// <param name="name">Of the name of the library</param>
        void add_library(string name);

        /// <summary>
        /// Adds a new placeholder to the library manager.
        /// </summary>
        /// <param name="name">The name of the placeholder</param>
        /// <param name="default_resolution">The default resolution of the placeholder</param>
        void add_placeholder(string name, string default_resolution);

        /// <summary>
        /// Removes all library in library manager with the given name
        /// </summary>
        /// <param name="name">The name of the library to remove</param>
        void remove_library(string name);
    }
}
