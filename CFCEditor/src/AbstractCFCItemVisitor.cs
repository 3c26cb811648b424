/*
 * Walks a CFC object tree depth-first and lets subclasses act on each node through overridable
 * hooks. Each Visit method rejects null, then calls DoAction. For implementation objects, elements
 * and pages, it descends into children only when DoAction returns true, and it calls DoActionFinal
 * whether or not the children were visited. CollectItemsVisitor overrides the hooks to test each
 * item it reaches against a predicate and gathers the matches in visit order.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal abstract class AbstractCFCItemVisitor : ICFCItemVisitor2, ICFCItemVisitor
	{
		#region interface ICFCVisitor
		public void Visit(ICFCImplementationObject impl)
		{
			if (impl == null)
				throw new ArgumentNullException("impl");
			
			// A false return from DoAction prunes this subtree, but DoActionFinal below still
			// runs.
			if(DoAction(impl))
				AcceptChildren(impl.Items);
			
			DoActionFinal(impl);
		}

		public void Visit(ICFCElement item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			if(DoAction(item))
			{
				// Children are visited in this fixed order: inputs, outputs, texts, parameters,
				// then nested items. A collecting subclass sees them in the same order, after the
				// element itself.
				AcceptChildren(item.Inputs);
				AcceptChildren(item.Outputs);
				AcceptChildren(item.Texts);
				AcceptChildren(item.Parameters);
				
				AcceptChildren(item.Items);
			}
				
			DoActionFinal(item);
		}


		public void Visit(ICFCText item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			DoAction(item);
		}

		public void Visit(ICFCPin item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			DoAction(item);
		}

		public void Visit(ICFCConnection item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			DoAction(item);
		}

		public void Visit(ICFCParameter item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			DoAction(item);
		}
		
		public void Visit(ICFCPage item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			
			if(DoAction(item))
			{
				// Unlike the child lists, Name and Description reach Accept without a null check,
				// so a visited page must have both set.
				item.Name.Accept(this);
				item.Description.Accept(this);
			}
			
			DoActionFinal(item);
		}
		#endregion

		#region Template methods
		/// <summary>
		/// The defaults return true and do nothing else, so a subclass that overrides no hook still
		/// traverses the whole tree.
		/// </summary>
		protected virtual bool DoAction(ICFCImplementationObject item)
		{
			return true;
		}
		protected virtual void DoActionFinal(ICFCImplementationObject item)
		{
		}

		protected virtual bool DoAction(ICFCElement item)
		{
			return true;
		}
		protected virtual void DoActionFinal(ICFCElement item)
		{
		}

		protected virtual void DoAction(ICFCText item)
		{
		}
		protected virtual void DoAction(ICFCPin item)
		{
		}
		protected virtual void DoAction(ICFCConnection item)
		{
		}
		protected virtual void DoAction(ICFCParameter item)
		{
		}
		protected virtual bool DoAction(ICFCPage item)
		{
			return true;
		}
		protected virtual void DoActionFinal(ICFCPage item)
		{
		}
		#endregion
		
		/// <summary>
		/// A null list counts as empty. Each child receives this visitor through its own Accept.
		/// </summary>
		private void AcceptChildren(ICFCItemList list)
		{
			if(list != null)
				foreach(ICFCItem item in list)
					item.Accept(this);
		}
	}
	
	
	internal class CollectItemsVisitor: AbstractCFCItemVisitor
	{
		private Predicate<ICFCItem> _predicate;
		/// <summary>
		/// Matches accumulate across Visit calls and Result returns this same list, so reusing one
		/// instance on a second tree appends to the earlier matches.
		/// </summary>
		private Utilities.LList<ICFCItem> _result = new Utilities.LList<ICFCItem>();
		
		internal CollectItemsVisitor(Predicate<ICFCItem> predicate)
		{
			if (predicate == null)
				throw new ArgumentNullException("predicate");
			
			_predicate = predicate;
		}
		
		internal IEnumerable<ICFCItem> Result
		{
			get
			{
				return _result;
			}
		}
		
		protected override void DoAction(ICFCConnection item)
		{
			DoAction((ICFCItem)item);
		}

		/// <summary>
		/// Returning true keeps descending, so items below an element are tested whether or not the
		/// element itself matched.
		/// </summary>
		protected override bool DoAction(ICFCElement item)
		{
			DoAction((ICFCItem)item);
			return true;
		}

		protected override void DoAction(ICFCParameter item)
		{
			DoAction((ICFCItem)item);
		}

		protected override void DoAction(ICFCPin item)
		{
			DoAction((ICFCItem)item);
		}

		protected override void DoAction(ICFCText item)
		{
			DoAction((ICFCItem)item);
		}
		
		protected override bool DoAction(ICFCPage item)
		{
			DoAction((ICFCItem)item);
			return true;
		}
		
		/// <summary>
		/// Implementation objects have no override here, so they are never passed to the predicate.
		/// Pages, elements, pins, texts, parameters and connections are.
		/// </summary>
		private void DoAction(ICFCItem item)
		{
			if (_predicate(item))
				_result.Add(item);
		}
	}
}
