using System;
using System.Windows.Forms;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using System.Collections.Generic;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using System.Diagnostics.CodeAnalysis;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// This instance interacts with visualization objects and the libraries they are referencing resulting in a heuristic loading of libraries.
	/// The heuristic in effect is: If a library is referenced by a visualization object, which is anytime used in a project, than load this
	/// library while the application is (or becomes) idle.
	/// 
	/// Note: This class only works in installations where at least GE_V35_4 is available.
	/// </summary>
	[TypeGuid("{05A13D09-C683-4E32-A14C-22FABB4770BB}")]
	[SystemInterface("PELTELOR.ElreVia.VisualObject.VisuLibLoadingHeuristically")]
	public class VisuLibLoadingHeuristically
	{
		#region Constructor and Singleton

		/// <summary>
		/// One instance in the system.
		/// </summary>
		public VisuLibLoadingHeuristically()
		{
			// A second construction throws, so Singleton always returns the one instance that
			// subscribed to the system events.
			if (s_Singleton != null)
			{
				throw new InvalidOperationException("There must be only one instance of VisuLibLoadingHeuristically");
			}
			s_Singleton = this;
			// Subscriptions to the language-model manager, object manager and project list wait
			// until all system instances are created.
			ComponentManager.Singleton.AllSystemInstancesCreated += OnAllSystemInstancesCreated;
		}

		/// <summary>
		/// The singleton of this class. It is ensured that there is only one instance by the constructor.
		/// </summary>
		internal static VisuLibLoadingHeuristically Singleton
		{
            get { return s_Singleton; }
		}

		#endregion

		#region Internal API

		/// <summary>
		/// Enqueues the references
		/// </summary>
		/// <param name="references">full typed names of visualization libraries referenced. May be empty.</param>
		internal void EnqueueReferences(IEnumerable<string> references)
		{
			// Until LazyLoadActive has created a loader, references and library screens passed in
			// here are dropped, not kept for later.
			if (_loader != null)
			{
				_loader.EnqueueReferences(references);
			}
		}

		/// <summary>
		/// Notifies the createt visu library metaobject. This is later perhaps unloaded.
		/// </summary>
		/// <param name="caller">the just created metaobject</param>
		internal void NotifyOfLibVisu(IVisualObject caller)
		{
			if (_loader != null)
			{
				_loader.NotifyOfLibVisu(caller);
			}
		}

		/// <summary>
		/// True, if the current languagemodel calculation is actually a lazy loading refresh.
		/// </summary>
		internal bool FullLanguageModel
		{
			get { return _loader != null && _loader.FullLanguageModel; }
		}

		/// <summary>
		/// True, if the current loader needs some idle cycles to finish it's job.
		/// </summary>
		internal bool LazyLoadActive
		{
			// This getter has side effects: it creates the loader for the primary project, or
			// replaces it when the primary project handle changed.
			get
			{
				IProject project = SystemInstances.Engine.Projects.PrimaryProject;
				if (project == null)
				{
					return false;
				}
				if (!CompilerVersions.GE_V35_4)
				{
					return false;
				}
				// The old loader is stopped and its Start unhooked before replacement, so it can
				// never reattach the idle handler for a project that is no longer primary.
				if (_loader == null || project.Handle != _loader.ProjectHandle)
				{
					StopLoading();
					if (_loader != null)
					{
						_loader.Start -= this.OnLoaderStart;
					}
					_loader = new VisuLazyLoader(project.Handle);
					_loader.Start += this.OnLoaderStart;
				}
				// Stop is final for a loader, because CheckForStart no longer raises Start, and
				// the same project handle keeps the same loader.
				return _loader != null && !_loader.Finished;
			}
		}

		#endregion


		#region Private Methods

		private void OnLoaderStart(object sender, EventArgs e)
		{
			// Start can be raised more than once, after the library load and after each project
			// load, so the flag keeps Idle from being attached twice.
			if (!_ticking)
			{
				Application.Idle += OnIdle;
			}
			_ticking = true;
		}

		private void StopLoading()
		{
			if (_loader != null)
			{
				_loader.Stop();
			}
			// Detaching only when attached keeps _ticking and the Idle subscription in step.
			if (_ticking)
			{
				Application.Idle -= OnIdle;
			}
			_ticking = false;
		}
		/// <summary>
		/// Loads libs and notifies the loader of this instance if it's done.
		/// </summary>
		private void OnIdle(object sender, EventArgs e)
		{
			// LoadTick sets Finished only when it finds nothing queued, so the handler stays
			// attached for one more idle call after the last object is pushed.
			Debug.Assert(_loader != null, "_loader != null");
			_loader.LoadTick();
			if (_loader.Finished)
			{
				StopLoading();
			}
		}

		private static string Unqualify(string reference)
		{
			if (string.IsNullOrEmpty(reference))
			{
				return string.Empty;
			}
			// Without a dot LastIndexOf gives -1, so the whole string is kept: "A.B.Screen" gives
			// "Screen", and "Screen" stays "Screen".
			return reference.Substring(reference.LastIndexOf('.') + 1);
		}

		private void OnAllSystemInstancesCreated(object sender, EventArgs e)
		{
			// If the manager lacks ILanguageModelManager10, AfterLazyLibraryLoad never arrives, so
			// no loader ever raises Start.
			ILanguageModelManager10 manager = SystemInstances.LanguageModelMgr as ILanguageModelManager10;
			if (manager != null)
			{
				manager.AfterLazyLibraryLoad += OnAfterLazyLibraryLoad;
				manager.BeforeClearAll += OnBeforeClearAll;
				manager.BeforeCompile += OnBeforeCompile;
			}
			IObjectManager6 objectManager = SystemInstances.ObjectMgr as IObjectManager6;
			if (objectManager != null)
			{
				objectManager.ProjectLoadFinished += OnProjectLoadFinished;
			}
			SystemInstances.Engine.Projects.BeforePrimaryProjectSwitched += OnBeforePrimaryProjectSwitched;
		}

		private void OnBeforePrimaryProjectSwitched(IProject oldProject, IProject newProject)
		{
			// Only a switch away from the loader's own project stops it; the new project gets its
			// loader on the next LazyLoadActive read.
			if (_loader != null
				&& oldProject != null
				&& oldProject.Handle == _loader.ProjectHandle)
			{
				StopLoading();
			}
		}

		private void OnProjectLoadFinished(object sender, ProjectLoadFinishedEventArgs e)
		{
			if (_loader != null)
			{
				_loader.ProjectLoadFinished(e.ProjectHandle);
			}
		}

		/// <summary>
		/// Compiling and clearing the language model both end the current loader.
		/// </summary>
		private void OnBeforeCompile(object sender, CompileEventArgs e)
		{
			StopLoading();
		}

		private void OnBeforeClearAll(object sender, EventArgs e)
		{
			StopLoading();
		}

		private void OnAfterLazyLibraryLoad(object sender, EventArgs e)
		{
			if (_loader != null)
			{
				_loader.AfterLazyLibraryLoad();
			}
		}

		#endregion
		
		private class VisuLazyLoader
		{
			internal VisuLazyLoader(int projectHandle)
			{
				_projectHandle = projectHandle;
			}

			/// <summary>
			/// Loads a bunch of libvisus. 
			/// </summary>
			/// <remarks>This method is only called during idle state</remarks>
			internal void LoadTick()
			{
				// MaxTimeInTick counts DateTime ticks of 100 ns: 500000 × 100 ns = 50 ms per idle
				// call.
				DateTime start = DateTime.UtcNow;
				EnqueueObjects();
				// An empty queue after draining the names ends the loader; references enqueued
				// later are not loaded by it.
				if (_loadQueue.Count == 0)
				{
					Stop();
					return;
				}
				// Time is checked before each push, so at least one object is pushed per call and
				// a call can overrun by one push.
				while (DateTime.UtcNow.Ticks - start.Ticks < MaxTimeInTick && _loadQueue.Count > 0)
				{
					LazyPushLanguageModel(_loadQueue.Dequeue());
				}
			}

			internal void Stop()
			{
				_finished = true;
			}

			internal void AfterLazyLibraryLoad()
			{
				_librariesLoaded = true;
				CheckForStart();
			}

			internal void ProjectLoadFinished(int handle)
			{
				// A load of any other project still re-checks the start, but cannot set the flag.
				if (handle == _projectHandle)
				{
					_projectLoaded = true;
				}
				CheckForStart();
			}

			internal void EnqueueReferences(IEnumerable<string> references)
			{
                Debug.Assert(references != null, "references != null");
				foreach (string reference in references)
				{
					// Names are cut to their last segment to match the MetaObject.Name keys of
					// _libVisusTable.
					_lazyLoadingVisus.EnqueueReference(Unqualify(reference));
				}
			}

			internal void NotifyOfLibVisu(IVisualObject caller)
			{
                Debug.Assert(caller != null, "caller != null");
				_libVisusTable.Add(caller.MetaObject);
			}


			internal event EventHandler Start;

			internal bool FullLanguageModel
			{
				get { return _pushFullLanguageModel; }
			}

			private void LazyPushLanguageModel(ProjectObjectKey obj)
			{
				try
				{
					// The flag is on only while one object is pushed, so FullLanguageModel can
					// tell lazy pushes from normal ones during PutLanguageModel; finally resets it
					// if the push throws.
					_pushFullLanguageModel = true;
					DoPushLanguageModel(obj);
				}
				finally
				{
					_pushFullLanguageModel = false;
				}
			}


			private static void DoPushLanguageModel(ProjectObjectKey obj)
			{
				// Objects deleted since they were registered are skipped.
				if (SystemInstances.ObjectMgr.ExistsObject(obj.ProjectHandle, obj.ObjectGuid))
				{
					IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToRead(obj.ProjectHandle, obj.ObjectGuid);
					try
					{
						SystemInstances.LanguageModelMgr.PutLanguageModel(metaObj.Object as ILanguageModelProvider, false);
					}
					catch
					{
						SystemInstances.MessageService.Error(string.Format("Internal error during lazy generation of languagemodel for {0}", metaObj.Name), "VisualObject_InternalLazyLanguagemodel_Error");
					}
				}
			}


			private void EnqueueObjects()
			{
				while (!_lazyLoadingVisus.Empty)
				{
					var toLoad = _lazyLoadingVisus.Pop();
					// A name with no registered screen yields no keys and is still consumed;
					// LazyLoadingTable keeps it as handled, so it is not retried.
					foreach (var pair in _libVisusTable.EntriesForName(toLoad))
					{
						_loadQueue.Enqueue(pair);
					}
				}
			}

			private void CheckForStart()
			{
				// Both the project load and the lazy library load must have happened, in either
				// order.
				if (_projectLoaded && _librariesLoaded &&
					Start != null && !_finished)
				{
					Start(this, EventArgs.Empty);
				}
			}

			internal int ProjectHandle
			{
                get { return _projectHandle; }
			}

			internal bool Finished
			{
                get { return _finished; }
			}

			private bool _finished = false;
			private int _projectHandle;
			private bool _projectLoaded = false;
			private bool _librariesLoaded = false;
			private ObjectName2ObjectsTable _libVisusTable = new ObjectName2ObjectsTable();
			private LazyLoadingTable _lazyLoadingVisus = new LazyLoadingTable();
			private Queue<ProjectObjectKey> _loadQueue = new Queue<ProjectObjectKey>();
			private bool _pushFullLanguageModel = false;
		}

		/// <summary>
		/// This table allows query from a object name to it's key data
		/// </summary>
		private class ObjectName2ObjectsTable
		{
			internal void Add(IMetaObject mo)
			{
                Debug.Assert(mo != null, "mo != null");
				HashSet<ProjectObjectKey> set;
				if (!_name2objects.TryGetValue(mo.Name, out set))
				{
					set = new HashSet<ProjectObjectKey>();
					_name2objects.Add(mo.Name, set);
				}
				// The set ignores a screen registered twice.
				set.Add(new ProjectObjectKey(mo.ProjectHandle, mo.ObjectGuid));
			}

			/// <summary>
			/// Returns all ProjectObjectKeys for the specified object name.
			/// </summary>
			/// <param name="name">the name to query for</param>
			/// <returns>All object keys for the specified name</returns>
			/// <remarks>If no entries are found, an empty enumerable is returned. Never null.</remarks>
			internal IEnumerable<ProjectObjectKey> EntriesForName(string name)
			{
                Debug.Assert(name != null, "name != null");
				HashSet<ProjectObjectKey> value;
				if (_name2objects.TryGetValue(name, out value))
				{
					// This is the live set, not a copy; callers must not change it.
					return value;
				}
				else
				{
					return new ProjectObjectKey[0];
				}
			}

			private Dictionary<string, HashSet<ProjectObjectKey>> _name2objects = new Dictionary<string, HashSet<ProjectObjectKey>>();
		}

		/// <summary>
		/// Queue like to determine which libraries have to be loaded.
		/// </summary>
		/// <example>
		/// <code>
		/// LazyLoadingTable llt = new LazyLoadingTable();
		/// llt.EnqueueReference("LibraryA");
		/// llt.EnqueueReference("LibraryB");
		/// llt.EnqueueReference("LibraryC");
		/// // now assume loading LibraryA brings in LibraryB and LibraryD. 
		/// // The LibraryD is enqueued as well
		/// llt.EnqueueReference("LibraryB");
		/// llt.EnqueueReference("LibraryD");
		/// </code>
		/// </example>
		private class LazyLoadingTable
		{
			internal void EnqueueReference(string unqualifiedName)
			{
                Debug.Assert(unqualifiedName != null, "unqualifiedName != null");
				// _handledVisus is never cleared, so each name is queued at most once per loader,
				// even after it was popped.
				if (_handledVisus.Contains(unqualifiedName))
				{
					return; // already queued
				}
				_handledVisus.Add(unqualifiedName);
				_visuNamesToLoad.Enqueue(unqualifiedName);
			}

			internal bool Empty
			{
                get { return _visuNamesToLoad.Count == 0; }
			}

			internal string Pop()
			{
				Debug.Assert(_visuNamesToLoad.Count > 0, "_visuNamesToLoad.Count > 0");
				return _visuNamesToLoad.Dequeue();
			}


			private Queue<string> _visuNamesToLoad = new Queue<string>();
			private HashSet<string> _handledVisus = new HashSet<string>();
		}

		private const long MaxTimeInTick = 500000; // 50 milliseconds

		private static VisuLibLoadingHeuristically s_Singleton;

		private VisuLazyLoader _loader;
		private bool _ticking;

	}

}
