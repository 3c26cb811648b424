/*
 * Builds and annotates the tree of symbol items shown by the symbol configuration editor.
 * CreateLib2NamespaceTable maps each library id to a namespace path.
 * AddSignatureItemsHierarchically then groups signatures by library id. Project signatures (null
 * library id) go straight under the parent. Each library's signatures go under nested namespace
 * nodes built from that table. Every new item whose dotted name path is found in a
 * SymbolItemsCacheByPath gets the Differs flag. SignatureCollector walks a finished tree to gather
 * its signature items again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.SymbolConfigObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ItemSelectionEditor;
using System.Diagnostics;

namespace PELTELOR.ElreVia.SymbolConfigEditor
{
    /// <summary>
    /// Gathers every SignatureSymbolItem in the subtree below the sentinel, in depth-first
    /// pre-order, including the sentinel itself when it is one.
    /// </summary>
    internal class SignatureCollector
    {
        SymbolItem _sentinel;
        /// <summary>
        /// Never cleared, so each call to Collect appends the whole subtree again.
        /// </summary>
        LList<SignatureSymbolItem> _signatureItems = new LList<SignatureSymbolItem>();

        /// <exception cref="ArgumentNullException">sentinel is null</exception>
        public SignatureCollector(SymbolItem sentinel)
        {
            if (sentinel == null)
                throw new ArgumentNullException("sentinel");
            _sentinel = sentinel;
        }

        public IEnumerable<SignatureSymbolItem> Signatures
        {
            get { return _signatureItems; }
        }

        public void Collect()
        {
            CollectRecursively(_sentinel);
        }

        void CollectRecursively(SymbolItem si)
        {
            if (si is SignatureSymbolItem)
                _signatureItems.Add((SignatureSymbolItem)si);

            // A SymbolItem enumerates its child items, so the recursion visits parents before
            // children.
            foreach (SymbolItem childItem in si)
                CollectRecursively(childItem);
        }
    }

    public static class ItemUtilities
    {
        /// <summary>
        /// Ordinal and case-insensitive, so "Motor" and "MOTOR" compare equal. It is used for the
        /// name-sorted lists, the namespace ordering and the project id match.
        /// </summary>
        static public StringComparer CommonStringComparer
        {
            get { return StringComparer.OrdinalIgnoreCase; }
        }

        /// <summary>
        /// Each ref output is written only when its flag is true; otherwise the caller's value
        /// stays as it was. The variables root goes to index 0 and the data types root to index 1,
        /// directly after it.
        /// </summary>
        static public void CreateRootNodes(SymbolItem sentinel, bool bVariablesRoot, bool bDatatypesRoot,
            ref SymbolItem variablesRootNode, ref SymbolItem datatypesRootNode)
        {
            if (bVariablesRoot)
            {
                variablesRootNode = SymbolItem.CreateStructuringItem(sentinel, Strings.SymbolicVariables, CommonIcons.SmallApplicationIcon);
                sentinel.InsertChild(0, variablesRootNode);
            }

            if (bDatatypesRoot)
            {
                datatypesRootNode = SymbolItem.CreateStructuringItem(sentinel, Strings.SymbolicTypes, CommonIcons.SmallDataTypesIcon);
                sentinel.InsertChild(1, datatypesRootNode);
            }
        }

        /// <exception cref="ArgumentNullException">symbols, signs or parent is null</exception>
        static public void AddSignatureItemsHierarchically(ISymbolConfigObject symbols, ISymbolConfigSignature[] signs, SymbolItem parent, 
            SymbolItemsCacheByPath invalidItems, LDictionary<string, string[]> lib2namespace, bool bShowMissingLibError, out bool bMissingLibErrorShown,
            bool bShowLibraries)
        {
            if (symbols == null)
                throw new ArgumentNullException("symbols");
            if (signs == null)
                throw new ArgumentNullException("signs");
            if (parent == null)
                throw new ArgumentNullException("parent");
            
            bMissingLibErrorShown = false;
            
            // Null library ids are filed under the empty string, so String.Empty stands for the
            // current project.
            LDictionary<string, LList<ISymbolConfigSignature>> dictLib2Signs = CreateLib2SignaturesTable(signs);

            if (dictLib2Signs.ContainsKey(String.Empty))
            {
                // should be symbols of current PLC project

                LSortedList<string, SymbolItem> sortedItems = new LSortedList<string, SymbolItem>(CommonStringComparer);
                int iHandle = TryDeriveProjectHandle(null);
                foreach (ISymbolConfigSignature sign in dictLib2Signs[String.Empty])
                {
                    SymbolItem newItem = SymbolItem.CreateSignatureSymbolItem(parent, sign, iHandle);
                    InvalidateItemIfNeeded(newItem, invalidItems);

                    // Any exception from Add is swallowed, so a signature that cannot enter the
                    // sorted list gets no node under parent.
                    try { sortedItems.Add(sign.Name, newItem); }
                    catch { }
                }

                // Appended after any existing children of parent, in comparer order of the
                // signature names.
                foreach (KeyValuePair<string, SymbolItem> kvp in sortedItems)
                    parent.AddChild(kvp.Value);
            }

            if (bShowLibraries)
            {
                // The table is only required when libraries are shown; the project branch above
                // works without it.
                if (lib2namespace == null)
                    throw new ArgumentNullException("lib2namespace ");

                // Removes libraries whose namespace is null from lib2namespace itself. They then
                // get no namespace node, and the lookup below skips their signatures.
                CheckForMissingNamespaces(lib2namespace, bShowMissingLibError, out bMissingLibErrorShown);

                // Maps each library id to the deepest namespace node of its path, which is where
                // its signatures belong.
                LDictionary<string, SymbolItem> tableLib2ItemNamespace = AddNamespaceNodes(parent, lib2namespace);

                foreach (KeyValuePair<string, LList<ISymbolConfigSignature>> pairLib2Signs in dictLib2Signs)
                {
                    if (pairLib2Signs.Key == String.Empty)
                        continue; // already handled -> PLC project symbols

                    SymbolItem nodeNamespace;
                    if (tableLib2ItemNamespace.TryGetValue(pairLib2Signs.Key, out nodeNamespace))
                    {
                        Debug.Assert(nodeNamespace != null);
                        int iHandle = TryDeriveProjectHandle(pairLib2Signs.Key);

                        LSortedList<string, SymbolItem> sortedItems = new LSortedList<string, SymbolItem>(CommonStringComparer);
                        foreach (ISymbolConfigSignature sign in pairLib2Signs.Value)
                        {
                            Debug.Assert(sign.LibraryId == pairLib2Signs.Key);

                            SymbolItem newItem = SymbolItem.CreateSignatureSymbolItem(nodeNamespace, sign, iHandle);
                            InvalidateItemIfNeeded(newItem, invalidItems);

                            // Unlike the project branch, this Add is not guarded by a try/catch.
                            sortedItems.Add(sign.Name, newItem);
                        }

                        //sort alphabetically
                        int i = 0;
                        // Inserting at 0, 1, 2, … places the sorted signatures ahead of the
                        // namespace node's existing children, such as nested namespaces.
                        foreach (KeyValuePair<string, SymbolItem> pairNameItem in sortedItems)
                        {
                            nodeNamespace.InsertChild(i, pairNameItem.Value);
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when invalidItems is null. Otherwise it ORs in Differs for each item whose
        /// path is cached, keeping other flags, and repeats this for every descendant.
        /// </summary>
        static void InvalidateItemIfNeeded(SymbolItem si, SymbolItemsCacheByPath invalidItems)
        {
            Debug.Assert(si != null);
            if (invalidItems != null)
            {
                SymbolItem siInvalidItem;
                if (invalidItems.TryGetSymbolItem(si, out siInvalidItem))
                    si.Flags |= ItemFlags.Differs;
                foreach (SymbolItem child in si)
                    InvalidateItemIfNeeded(child, invalidItems);
            }
        }

        static void CheckForMissingNamespaces(LDictionary<string, string[]> dictLib2Namespace,
            bool bShowMissingLibError, out bool bMessageShown)
        {
            bMessageShown = false;
            
            // The keys are copied first because entries are removed from the dictionary inside the
            // loop.
            string[] libIds = new string[dictLib2Namespace.Keys.Count];
            dictLib2Namespace.Keys.CopyTo(libIds, 0);
            LList<string> lstMissingLibraries = new LList<string>();
            foreach (string stLibId in libIds)
            {
                if (dictLib2Namespace[stLibId] == null)
                {
                    lstMissingLibraries.Add(stLibId);
                    dictLib2Namespace.Remove(stLibId);
                }
            }

            // At most ten names are listed. After the tenth, "<...>" is added and the loop stops,
            // so eleven missing libraries show ten names plus the marker.
            if (bShowMissingLibError && lstMissingLibraries.Count > 0)
            {
                bMessageShown = true;

                LStringBuilder messageBuilder = new LStringBuilder();
                messageBuilder.Append(Strings.LibrariesMissing_NoNamespaceCalculation);
                messageBuilder.Append(Environment.NewLine);
                messageBuilder.Append(Environment.NewLine);
                int i = 0;
                foreach (string stLibMissing in lstMissingLibraries)
                {
                    messageBuilder.Append("\t• ");
                    messageBuilder.Append(stLibMissing);
                    messageBuilder.Append(Environment.NewLine);
                    i++;
                    if (i == 10)
                    {
                        messageBuilder.Append("<...>");
                        messageBuilder.Append(Environment.NewLine);
                        break;
                    }

                }
                messageBuilder.Append(Environment.NewLine);
                messageBuilder.Append(Strings.LibrariesMissing_Consequence);
                SystemInstances.Engine.MessageService.Error(messageBuilder.ToString());
            }
        }

        /// <summary>
        /// Builds namespace nodes one depth per pass. Pass n handles segment n of every unmapped
        /// library. Example: A=["X","Y"], B=["X"]. Pass 0 creates X for A and reuses it for B,
        /// which maps to X. Pass 1 creates Y under X, and A maps to Y. Pass 2 touches nothing, so
        /// the loop ends.
        /// </summary>
        static LDictionary<string, SymbolItem> AddNamespaceNodes(SymbolItem parent,
            LDictionary<string, string[]> lib2namespaceTable)
        {
            LDictionary<string, SymbolItem> lib2NamespaceItem = new LDictionary<string, SymbolItem>();
            // Keyed by the dotted namespace prefix, so libraries that share a prefix share its
            // nodes.
            LDictionary<string, SymbolItem> los2Namespace = new LDictionary<string, SymbolItem>();

            int lstNamespaceIndex = -1;
            bool loopAgain = false;
            do
            {
                lstNamespaceIndex++;
                loopAgain = false;

                foreach (KeyValuePair<string, string[]> kvp in lib2namespaceTable)
                {
                    string stLibId = kvp.Key;
                    string[] stsNamespace = kvp.Value;

                    Debug.Assert(stLibId != null);
                    Debug.Assert(stsNamespace != null);

                    // Skips the project key, libraries whose namespace has no segment at this
                    // depth, and libraries already mapped. A library with an empty namespace array
                    // therefore never gets a node.
                    if (stLibId != String.Empty && stsNamespace.Length > lstNamespaceIndex
                        && !lib2NamespaceItem.ContainsKey(stLibId))
                    {
                        SymbolItem parentNode = parent;
                        // Beyond depth 0 the parent is the node stored for the shorter prefix in
                        // the previous pass; passes run in rising depth, so it already exists.
                        if (lstNamespaceIndex > 0)
                        {
                            string namespacePath = GenerateNamespacePath(stsNamespace, lstNamespaceIndex);
                            bool bFound = los2Namespace.TryGetValue(namespacePath, out parentNode);
                            Debug.Assert(bFound);
                        }

                        SymbolItem nspaceItem;
                        if (!los2Namespace.TryGetValue(GenerateNamespacePath(stsNamespace, lstNamespaceIndex + 1), out nspaceItem))
                        {
                            nspaceItem = SymbolItem.CreateNamespaceItem(parentNode, stsNamespace[lstNamespaceIndex]);

                            // find position of namespace item, insert alphabetically
                            int iChildIndex = 0;
                            // Stops at the first namespace child that sorts after the new name and
                            // steps over other children. Example: namespaces "A" and "C" put "B"
                            // at index 1; if none sorts after, the node is appended.
                            for (; iChildIndex < parentNode.ChildCount; iChildIndex++)
                            {
                                IItem childItem = parentNode.GetChildAt(iChildIndex);
                                if ((childItem is NamespaceSymbolItem) &&
                                    (CommonStringComparer.Compare(childItem.Name, nspaceItem.Name) > 0))
                                    break;
                            }
                            parentNode.InsertChild(iChildIndex, nspaceItem);

                            los2Namespace[GenerateNamespacePath(stsNamespace, lstNamespaceIndex + 1)] = nspaceItem;
                        }

                        // The library is mapped once its last segment is placed, which excludes it
                        // from later passes.
                        if (stsNamespace.Length == (lstNamespaceIndex + 1))
                            lib2NamespaceItem.Add(stLibId, nspaceItem);
                        // Any library handled in this pass forces another pass; a pass that
                        // handles none ends the loop.
                        loopAgain = true;
                    }
                }
            } while (loopAgain);

            return lib2NamespaceItem;
        }

        /// <summary>
        /// Joins the first min(length, iUpToLength) segments with '.'. For ["A","B","C"] with 2
        /// this gives "A.B", and with 0 an empty string.
        /// </summary>
        static string GenerateNamespacePath(string[] stsNamespace, int iUpToLength)
        {
            LStringBuilder builder = new LStringBuilder();
            for (int i = 0; i < Math.Min(stsNamespace.Length, iUpToLength); i++)
            {
                if (i > 0)
                    builder.Append('.');
                builder.Append(stsNamespace[i]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Adds each distinct non-null library id from signs, then from signs2, computing its
        /// namespace once. It prefers INamespaceDerivation2 (called with false), then
        /// INamespaceDerivation, then symbols.CalculateNamespace. A null result is kept, and
        /// CheckForMissingNamespaces later reports it as missing.
        /// </summary>
        public static LDictionary<string, string[]> CreateLib2NamespaceTable(ISymbolConfigObject symbols, 
            ISymbolConfigSignature[] signs, ISymbolConfigSignature[] signs2)
        {
            LDictionary<string, string[]> lib2namespace = new LDictionary<string, string[]>();

            ISymbolConfigObject4 sco4 = symbols as ISymbolConfigObject4;
            // The derivation is created once and reused for every library id.
            INamespaceDerivation derivation = sco4 != null ? sco4.CreateNamespaceDerivation() : null;
            INamespaceDerivation2 derivation2 = derivation as INamespaceDerivation2;

            foreach (ISymbolConfigSignature sign in signs)
            {
                if (sign.LibraryId != null && !lib2namespace.ContainsKey(sign.LibraryId))
                {
                    string[] stsNamespace;
                    if (derivation2 != null)
                        stsNamespace = derivation2.GetNamespace(sign.LibraryId, false);
                    else
                        stsNamespace = derivation != null ? derivation.GetNamespace(sign.LibraryId) : symbols.CalculateNamespace(sign.LibraryId);
                    lib2namespace.Add(sign.LibraryId, stsNamespace);
                }
            }

            // Only ids not already taken from signs are added here.
            foreach (ISymbolConfigSignature sign in signs2)
            {
                if (sign.LibraryId != null && !lib2namespace.ContainsKey(sign.LibraryId))
                {
                    string[] stsNamespace;
                    if (derivation2 != null)
                        stsNamespace = derivation2.GetNamespace(sign.LibraryId, false);
                    else
                        stsNamespace = derivation != null ? derivation.GetNamespace(sign.LibraryId) : symbols.CalculateNamespace(sign.LibraryId);
                   
                    lib2namespace.Add(sign.LibraryId, stsNamespace);
                }
            }

            return lib2namespace;
        }

        /// <summary>
        /// Signatures keep their input order within each library's list.
        /// </summary>
        static LDictionary<string, LList<ISymbolConfigSignature>> CreateLib2SignaturesTable(ISymbolConfigSignature[] signs)
        {
            LDictionary<string, LList<ISymbolConfigSignature>> lib2signs = new LDictionary<string, LList<ISymbolConfigSignature>>();
            foreach (ISymbolConfigSignature sign in signs)
            {
                string stLibraryId = sign.LibraryId;
                if (stLibraryId == null)
                    stLibraryId = String.Empty;

                LList<ISymbolConfigSignature> lstSigns;
                if (lib2signs.TryGetValue(stLibraryId, out lstSigns))
                    lstSigns.Add(sign);
                else
                {
                    lstSigns = new LList<ISymbolConfigSignature>();
                    lstSigns.Add(sign);
                    lib2signs.Add(stLibraryId, lstSigns);
                }
            }

            return lib2signs;
        }

        /// <summary>
        /// Gives the primary project's handle for the project key and the handle of the first
        /// project whose Id equals the library id ignoring case. Otherwise it gives -1, also when
        /// there is no primary project.
        /// </summary>
        static int TryDeriveProjectHandle(string stLibraryId)
        {
            if (String.IsNullOrEmpty(stLibraryId)) // PLC project?
            {
                if (SystemInstances.Engine.Projects.PrimaryProject != null)
                    return SystemInstances.Engine.Projects.PrimaryProject.Handle;
            }
            else
            {
                foreach (IProject prj in SystemInstances.Engine.Projects.Projects)
                {
                    if (CommonStringComparer.Compare(prj.Id, stLibraryId) == 0)
                        return prj.Handle;
                }
            }

            return -1;
        }
    }

    /// <summary>
    /// Indexes items by their dotted name path from the topmost ancestor, so items in two different
    /// trees can be matched by position.
    /// </summary>
    public class SymbolItemsCacheByPath
    {
        LDictionary<string, SymbolItem> _cache = new LDictionary<string, SymbolItem>();

        /// <exception cref="ArgumentNullException">items is null</exception>
        public SymbolItemsCacheByPath(IEnumerable<SymbolItem> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            
            foreach (SymbolItem item in items)
                _cache.Add(DerivePath(item), item);
        }

        public bool TryGetSymbolItem(string stKey, out SymbolItem si)
        {
            return _cache.TryGetValue(stKey, out si);
        }

        /// <exception cref="ArgumentNullException">accordingItem is null</exception>
        public bool TryGetSymbolItem(SymbolItem accordingItem, out SymbolItem si)
        {
            if (accordingItem == null)
                throw new ArgumentNullException("accordingItem");
            // Computes the path of an item, which may be in another tree, and looks it up among
            // the cached paths.
            return _cache.TryGetValue(DerivePath(accordingItem), out si);
        }

        /// <summary>
        /// Walks Parent links until null, so the topmost node's name is included. Example: "R" &gt;
        /// "Ns" &gt; "Var" gives "R.Ns.Var". Every ancestor must be a SymbolItem for the cast to
        /// succeed.
        /// </summary>
        static string DerivePath(SymbolItem item)
        {
            Debug.Assert(item != null);

            LStringBuilder builder = new LStringBuilder();
            // Filled leaf first and emitted in reverse so the path reads from the root down.
            LList<string> names = new LList<string>(); // last node first in list
            while (item != null)
            {
                names.Add(item.Name);
                item = (SymbolItem)item.Parent;
            }

            for (int i = names.Count - 1; i >= 0; i--)
            {
                builder.Append(names[i]);
                if (i > 0)
                    builder.Append('.');
            }

            return builder.ToString();
        }
    }
}
