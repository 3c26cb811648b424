/*
 * Keeps seven references to collaborating objects for one visual element and forwards calls and
 * events to them. Each Set method stores the new reference and returns whether the previous one
 * was a different object from __globalContext.Visuelembase.Constants2.NullObject. Each forwarding
 * method first checks its target against that same object, and returns false or does nothing on a
 * match. DispatchEvent turns mouse move, down and up events into calls on ParentLink, using
 * ResolveValue to map the event position. Methods that take a ShortWrapper pass a fresh wrapper to
 * the target and copy its value back, which lets callers pass null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using System;
    public class ElementLinks
        : IElementVisitor
    {
        /// <summary>
        /// FirstLink serves ForwardToFirst, SecondLink ForwardToSecond, ParentLink DispatchEvent,
        /// and ChildLink NotifyChild. SiblingLink is only tested, by HasSibling and SetSibling.
        /// </summary>
        public IValueUpdater FirstLink;
        public IRangeChecker SecondLink;
        public IEventSubscriber ParentLink;
        public IElementRefresher ChildLink;
        public IMoveHandler SiblingLink;
        /// <summary>
        /// Container serves RefreshContainer, ProcessContainer and ProcessLocked; Owner serves
        /// ForwardToOwner.
        /// </summary>
        public Bun Container;
        public Cbv Owner;

        /// <summary>
        /// Clears all seven links through Reset. The cast throws InvalidCastException if the
        /// context is not a __GlobalContext.
        /// </summary>
        public ElementLinks(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Called from Reset and therefore from the constructor. All seven links start out as null.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            FirstLink = (IValueUpdater)(null);
            SecondLink = (IRangeChecker)(null);
            ParentLink = (IEventSubscriber)(null);
            ChildLink = (IElementRefresher)(null);
            SiblingLink = (IMoveHandler)(null);
            Container = (Bun)(null);
            Owner = (Cbv)(null);
        }

        /// <summary>
        /// The copy holds the same seven references as this object, not copies of the linked
        /// objects.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLinks __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLinks(GlobalContext);
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // obj must be an ElementLinks. Any other type throws InvalidCastException, and there
            // is no context cast here.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLinks asnParameter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLinks)obj;
            FirstLink = asnParameter.FirstLink;
            SecondLink = asnParameter.SecondLink;
            ParentLink = asnParameter.ParentLink;
            ChildLink = asnParameter.ChildLink;
            SiblingLink = asnParameter.SiblingLink;
            Container = asnParameter.Container;
            Owner = asnParameter.Owner;

        }

        /// <summary>
        /// Both flags are ignored: every call clears all links and returns false.
        /// </summary>
        public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool rtrn = false;
            return rtrn;
        }

        /// <summary>
        /// Returns the ParentLink result, or false when ParentLink is NullObject. Move calls aod
        /// with the resolved point. Down and up both call aoa with 0 as the second argument,
        /// differing only in the first argument: false for down, true for up.
        /// </summary>
        public virtual bool DispatchEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.ParentLink, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                // The event kind is matched by equality against three values from
                // Cmpvisuhandler.EventKind. Any other kind falls through and returns false without
                // resolving a position.
                if (elementEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseMove)
                {
                    rtrn = this.ParentLink.aod(this.ResolveValue(elementEvent, clientData, GlobalContext), clientData, GlobalContext);
                }
                else
                {
                    if (elementEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown)
                    {
                        rtrn = this.ParentLink.aoa(false, 0, this.ResolveValue(elementEvent, clientData, GlobalContext), clientData, GlobalContext);
                    }
                    else
                    {
                        if (elementEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseUp)
                        {
                            rtrn = this.ParentLink.aoa(true, 0, this.ResolveValue(elementEvent, clientData, GlobalContext), clientData, GlobalContext);
                        }
                    }
                }
            }
            return rtrn;
        }

        public virtual bool SetContainer(Bun container, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            // True means a container was already attached before this call. The check compares by
            // reference with __globalContext.Visuelembase.Constants2.NullObject, not with null, so a field that
            // __init left at null counts as attached unless E.yd is itself null.
            rtrn = !(object.ReferenceEquals(this.Container, __globalContext.Visuelembase.Constants2.NullObject));
            // The new container is stored whatever the return value, so passing NullObject makes
            // the container methods behave as if none were attached.
            this.Container = container;
            return rtrn;
        }

        public virtual bool RefreshContainer(ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.Container, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                // Returns the result of bus, or false when no container is attached.
                rtrn = this.Container.bus(clientData, GlobalContext);
            }
            return rtrn;
        }

        /// <summary>
        /// Uses the same pattern as SetContainer: it reports whether a sibling was attached, then
        /// replaces it unconditionally.
        /// </summary>
        public virtual bool SetSibling(IMoveHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.SiblingLink, __globalContext.Visuelembase.Constants2.NullObject));
            this.SiblingLink = handler;
            return rtrn;
        }

        /// <summary>
        /// The caller's value goes through a fresh ShortWrapper so that ack can change it, and is
        /// written back only if the caller passed a wrapper. Example: value 7 in and ack setting 9
        /// leaves the caller's wrapper at 9. With a null value, ack still runs with the new
        /// wrapper's initial value.
        /// </summary>
        public virtual void ForwardToFirst(ShortWrapper value, short first, short second, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            if (object.ReferenceEquals(this.FirstLink, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                ShortWrapper input = new ShortWrapper();
                if (object.ReferenceEquals(value, (object)null) == false)
                {
                    input.value = value.value;
                }
                this.FirstLink.ack(input, first, second, clientData, GlobalContext);
                if (object.ReferenceEquals(value, (object)null) == false)
                {
                    value.value = input.value;
                }
            }
        }

        /// <summary>
        /// Returns the result of acu unchanged, or false when SecondLink is NullObject.
        /// </summary>
        public virtual bool ForwardToSecond(bool flag, long first, long second, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.SecondLink, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                rtrn = this.SecondLink.acu(flag, first, second, clientData, GlobalContext);
            }
            return rtrn;
        }

        /// <summary>
        /// Returns whether a FirstLink was attached before the call, then stores link even if it is
        /// NullObject.
        /// </summary>
        public virtual bool SetFirstLink(IValueUpdater link, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.FirstLink, __globalContext.Visuelembase.Constants2.NullObject));
            this.FirstLink = link;
            return rtrn;
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ResolveValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rtrn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            LayoutState layout = new LayoutState(GlobalContext);
            long offset = 0;
            short index = 0;
            // The event position comes from Bv and is then mapped through clientData.GlobalData.ChartMath.sy. A
            // null clientData, or a null agg or ahg, throws a NullReferenceException here.
            position = __globalContext.Visuelembase.GetEventPoint(elementEvent, GlobalContext);
            // Returns the mapped point, not the raw event position, so ParentLink receives
            // coordinates after ResolveVisuHandle.
            rtrn = clientData.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
            return rtrn;
        }

        /// <summary>
        /// primary selects buo and false selects bur; both get the same clientData. Returns false
        /// when no container is attached.
        /// </summary>
        public virtual bool ProcessContainer(ClientData2 clientData, bool primary, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.Container, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                if (primary)
                {
                    rtrn = this.Container.buo(clientData, GlobalContext);
                }
                else
                {
                    rtrn = this.Container.bur(clientData, GlobalContext);
                }
            }
            return rtrn;
        }

        /// <summary>
        /// Passes value to Container.bup unchanged and returns its result, or false without a
        /// container.
        /// </summary>
        public virtual bool ProcessLocked(long value, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.Container, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                rtrn = this.Container.bup(value, clientData, GlobalContext);
            }
            return rtrn;
        }

        /// <summary>
        /// Returns false for every event and every clientData.
        /// </summary>
        public virtual bool CheckEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            bool rtrn = false;
            ChangeArgs changeArgs = new ChangeArgs(GlobalContext);
            Iw target = (Iw)(null);
            Cca source = (Cca)(null);
            return rtrn;
        }

        /// <summary>
        /// Uses the same reference test against NullObject as SetSibling, so it agrees with what
        /// SetSibling would return at that moment.
        /// </summary>
        public virtual bool HasSibling(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            bool hasSibling = false;
            hasSibling = !(object.ReferenceEquals(this.SiblingLink, __globalContext.Visuelembase.Constants2.NullObject));
            rtrn = hasSibling;
            return rtrn;
        }

        /// <summary>
        /// The stored link becomes the target of every later DispatchEvent. The return value
        /// describes the previous ParentLink.
        /// </summary>
        public virtual bool SetParentLink(IEventSubscriber link, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.ParentLink, __globalContext.Visuelembase.Constants2.NullObject));
            this.ParentLink = link;
            return rtrn;
        }

        /// <summary>
        /// Returns whether an owner was attached before the call, then replaces it; ForwardToOwner
        /// then calls the new owner.
        /// </summary>
        public virtual bool SetOwner(Cbv owner, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.Owner, __globalContext.Visuelembase.Constants2.NullObject));
            this.Owner = owner;
            return rtrn;
        }

        /// <summary>
        /// Returns whether a ChildLink was attached before the call, then replaces it; NotifyChild
        /// then calls the new link.
        /// </summary>
        public virtual bool SetChildLink(IElementRefresher link, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.ChildLink, __globalContext.Visuelembase.Constants2.NullObject));
            this.ChildLink = link;
            return rtrn;
        }

        /// <summary>
        /// The body is empty: no link is cleared here. Reset or the Set methods are the ways to
        /// change the links.
        /// </summary>
        public virtual void Detach(IGlobalContext GlobalContext)
        {

        }

        /// <summary>
        /// Passes code, first, second, extra and clientData to Owner.cbw unchanged. result is
        /// round-tripped through a fresh ShortWrapper in the same way as ForwardToFirst. Returns
        /// the result of cbw, or false without an owner.
        /// </summary>
        public virtual bool ForwardToOwner(int code, long first, long second, ShortWrapper result, long extra, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            if (object.ReferenceEquals(this.Owner, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                ShortWrapper asnParam = new ShortWrapper();
                if (object.ReferenceEquals(result, (object)null) == false)
                {
                    asnParam.value = result.value;
                }
                System.Boolean success = this.Owner.cbw(code, first, second, asnParam, extra, clientData, GlobalContext);
                if (object.ReferenceEquals(result, (object)null) == false)
                {
                    result.value = asnParam.value;
                }
                rtrn = success;
            }
            return rtrn;
        }

        /// <summary>
        /// Returns whether a SecondLink was attached before the call, then stores link;
        /// ForwardToSecond then calls it.
        /// </summary>
        public virtual bool SetSecondLink(IRangeChecker link, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool rtrn = false;
            rtrn = !(object.ReferenceEquals(this.SecondLink, __globalContext.Visuelembase.Constants2.NullObject));
            this.SecondLink = link;
            return rtrn;
        }

        /// <summary>
        /// Passes the event on to ChildLink.bkj when ChildLink is not NullObject. Nothing is
        /// returned, so the caller cannot tell whether a child received it.
        /// </summary>
        public virtual void NotifyChild(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            if (object.ReferenceEquals(this.ChildLink, __globalContext.Visuelembase.Constants2.NullObject) == false)
            {
                this.ChildLink.bkj(elementEvent, clientData, GlobalContext);
            }
        }
    }
}
