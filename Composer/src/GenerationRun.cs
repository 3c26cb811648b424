using System;
using PELTELOR.ElreVia.ApplicationComposerHelper;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>
    /// The composer's generation: the registered generator factories in their order (DependsOn/Before),
    /// each generator checked over the project's top-level module instances and then run. What the last
    /// run made is cleaned up first; the cleanup and stored data of each generator are kept for the next run.
    /// </summary>
    public static class GenerationRun
    {
        private static readonly Dictionary<Guid, ICleanupAction> s_cleanups = new Dictionary<Guid, ICleanupAction>();
        private static readonly Dictionary<Guid, IGenericObject> s_storedData = new Dictionary<Guid, IGenericObject>();
        private static readonly Dictionary<Guid, IGeneratorSettings> s_settings = new Dictionary<Guid, IGeneratorSettings>();

        /// <summary>The generator factories of the loaded plug-ins: each class of a plug-in assembly that implements IGeneratorFactory2.</summary>
        public static IList<IGeneratorFactory2> FindFactories()
        {
            ComponentManager cm = ComponentManager.Singleton;
            List<IGeneratorFactory2> factories = new List<IGeneratorFactory2>();
            foreach (System.Reflection.Assembly assembly in cm.GetTypeGuids(typeof(object)).Select(gd => cm.GetType(gd).Assembly).Distinct())
                foreach (Type type in assembly.GetTypes())
                    if (typeof(IGeneratorFactory2).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
                        factories.Add((IGeneratorFactory2)Activator.CreateInstance(type));
            // A generator is known by its Guid: an assembly loaded twice gives it once.
            return factories.GroupBy(f => f.Guid).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// The factories in the order in which their generators run: a generator after those it depends on
        /// and before those it names in Before; otherwise by name. A cycle is an error.
        /// </summary>
        public static IList<IGeneratorFactory2> Order(IEnumerable<IGeneratorFactory2> factories)
        {
            List<IGeneratorFactory2> all = factories.OrderBy(f => f.DisplayName, StringComparer.OrdinalIgnoreCase).ToList();
            Dictionary<Guid, HashSet<Guid>> after = all.ToDictionary(f => f.Guid, f => new HashSet<Guid>());
            foreach (IGeneratorFactory2 f in all)
            {
                foreach (Guid gd in f.DependsOn ?? new Guid[0])
                    if (after.ContainsKey(gd))
                        after[f.Guid].Add(gd);
                foreach (Guid gd in f.Before ?? new Guid[0])
                    if (after.ContainsKey(gd))
                        after[gd].Add(f.Guid);
            }
            List<IGeneratorFactory2> ordered = new List<IGeneratorFactory2>();
            while (all.Count > 0)
            {
                IGeneratorFactory2 next = all.FirstOrDefault(f => after[f.Guid].All(gd => ordered.Any(o => o.Guid == gd)));
                if (next == null)
                    throw new InvalidOperationException("The generators " + string.Join(", ", all.Select(f => f.DisplayName)) + " wait for each other.");
                ordered.Add(next);
                all.Remove(next);
            }
            return ordered;
        }

        /// <summary>The module instances of the project that are not below another module instance.</summary>
        public static IList<IModuleInstance> ToplevelInstances(int nProj)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            List<IModuleInstance> result = new List<IModuleInstance>();
            foreach (Guid gd in om.GetAllObjects(nProj))
            {
                IModuleInstance mi = om.GetObjectToRead(nProj, gd).Object as IModuleInstance;
                if (mi == null)
                    continue;
                bool bTop = true;
                for (Guid parent = om.GetMetaObjectStub(nProj, gd).ParentObjectGuid; parent != Guid.Empty && bTop; parent = om.GetMetaObjectStub(nProj, parent).ParentObjectGuid)
                    bTop = !(om.GetObjectToRead(nProj, parent).Object is IModuleInstance);
                if (bTop)
                    result.Add(mi);
            }
            return result;
        }

        /// <summary>Checks the declarations of the modules that the instances (and the instances in their slots) are made of; false on an error.</summary>
        public static bool CheckModules(int nProj, IEnumerable<IModuleInstance> toplevel, ILogger logger)
        {
            List<IModuleInstance> all = new List<IModuleInstance>(toplevel);
            for (int i = 0; i < all.Count; i++)
                all.AddRange(all[i].Slots.SelectMany(slot => slot.Modules).Select(con => con.Target));
            bool bOk = true;
            foreach (string stModule in all.Select(mi => mi.ModuleName).Where(st => st != null).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                IList<CMsg> messages;
                ModuleRepository.Analyze(nProj, stModule, out messages);
                foreach (CMsg msg in messages)
                {
                    logger.Log(msg.Severity, msg.Pos, stModule + (msg.Pos != null && msg.Pos.Position >= 0 ? " (line " + (msg.Pos.Position + 1) + ")" : "") + ": " + msg.Text);
                    bOk &= msg.Severity != ELogSeverity.Error;
                }
            }
            return bOk;
        }

        /// <summary>Runs the cleanups of the last generation.</summary>
        public static void Cleanup()
        {
            foreach (ICleanupAction cleanup in s_cleanups.Values.Reverse().ToList())
                cleanup.Clean();
            s_cleanups.Clear();
        }

        /// <summary>
        /// Cleans up the last generation, then checks every generator and, if all checks pass, runs them
        /// in order. False when a check or a generator failed (the log says why).
        /// </summary>
        public static bool Generate(int nProj, ILogger logger)
        {
            IList<IGeneratorFactory2> factories = Order(FindFactories());
            IList<IModuleInstance> toplevel = ToplevelInstances(nProj);
            Cleanup();
            List<Tuple<IGeneratorFactory2, IGenerator, GeneratorArgs>> runs = new List<Tuple<IGeneratorFactory2, IGenerator, GeneratorArgs>>();
            foreach (IGeneratorFactory2 factory in factories)
            {
                IGeneratorSettings settings;
                if (!s_settings.TryGetValue(factory.Guid, out settings))
                    s_settings[factory.Guid] = settings = factory.CreateDefaultSettings();
                runs.Add(Tuple.Create(factory, factory.Create(), new GeneratorArgs(nProj, logger, settings)));
            }
            ComposerExtensions.DeclareEnvironmentExtenders(nProj, toplevel);
            bool bOk = CheckModules(nProj, toplevel, logger);
            foreach (var run in runs)
            {
                IGenericObject stored;
                s_storedData.TryGetValue(run.Item1.Guid, out stored);
                if (!run.Item2.Check(run.Item3, toplevel, stored))
                {
                    logger.Log(ELogSeverity.Error, null, "Check of '" + run.Item1.DisplayName + "' failed.");
                    bOk = false;
                }
            }
            if (!bOk)
                return false;
            // What the generators record in the undo manager is undone as one step.
            Core.Objects.IUndoManager undo = SystemInstances.ObjectMgr.GetUndoManager(nProj);
            undo.BeginCompoundAction("Generate code");
            try
            {
                bOk = Run(runs, toplevel, logger);
            }
            finally
            {
                undo.EndCompoundAction();
            }
            return bOk;
        }

        private static bool Run(List<Tuple<IGeneratorFactory2, IGenerator, GeneratorArgs>> runs, IList<IModuleInstance> toplevel, ILogger logger)
        {
            bool bOk = true;
            foreach (var run in runs)
            {
                IGenericObject stored;
                s_storedData.TryGetValue(run.Item1.Guid, out stored);
                ICleanupAction cleanup;
                bool bDone = run.Item2.Do(run.Item3, toplevel, ref stored, out cleanup);
                s_storedData[run.Item1.Guid] = stored;
                if (cleanup != null)
                    s_cleanups[run.Item1.Guid] = cleanup;
                logger.Log(bDone ? ELogSeverity.INFO : ELogSeverity.Error, null, "'" + run.Item1.DisplayName + "' " + (bDone ? "generated." : "failed."));
                bOk &= bDone;
            }
            return bOk;
        }
    }
}
