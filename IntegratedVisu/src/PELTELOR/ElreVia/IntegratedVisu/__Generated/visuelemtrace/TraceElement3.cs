/*
 * Connects a trace element to a boolean source and a secondary online binding, loads them lazily,
 * and reads or writes through them. UpdateSources retries each load while Commands.IsRunning until
 * it reports success, and records that in PrimaryLoaded and SecondaryLoaded. ReadBool, WriteBool
 * and ReadString first compare their source with Constants2.NullObject and fall back to false or a
 * freshly built string. SetClientData supplies the client data that WriteBool passes along.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
public class TraceElement3
{
    /// <summary>
    /// Each flag stays true once its load succeeds, so UpdateSources stops retrying that source.
    /// </summary>
    public bool PrimaryLoaded;
    public bool SecondaryLoaded;
    public ClientData2 ClientData;
    public BoolVariable Source;
    public OnlineVariableBinding SecondarySource;
    
    /////////////////////////////////////////////////////////////////////////
    //
    public TraceElement3(IGlobalContext GlobalContext)
    {
        // Setup runs __init, which clears both flags and all references, so nothing is loaded
        // until UpdateSources runs.
        Setup(false,false,GlobalContext);
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        PrimaryLoaded = false;
        SecondaryLoaded = false;
        ClientData = null;
        Source = null;
        SecondarySource = null;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        TraceElement3 o = new TraceElement3(GlobalContext);
        o.__MOVE(this, GlobalContext);
        return o;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
        TraceElement3 o = (TraceElement3)obj;
        PrimaryLoaded = o.PrimaryLoaded;
        SecondaryLoaded = o.SecondaryLoaded;
        // References are copied, so the copy shares ClientData and both sources with the original.
        ClientData = o.ClientData;
        Source = o.Source;
        SecondarySource = o.SecondarySource;
    }
    

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public bool Setup(bool retain, bool copy, IGlobalContext GlobalContext)
    {
        __init(GlobalContext);
        bool OUT = false;
        return OUT;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public void Cleanup(IGlobalContext GlobalContext)
    {
    }


    /////////////////////////////////////////////////////////////////////////
    //
    virtual public void UpdateSources(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        // Nothing is attempted while commands aren't running. The flags keep their values, and the
        // loads are tried again on a later call.
        if (pou.Visuelembase.Commands.IsRunning)
        {
            if ( ! PrimaryLoaded)
            {
                // A false result leaves the flag clear, so the next UpdateSources call tries
                // again.
                PrimaryLoaded = pou.Visuelemtrace.LoadSource(Source, GlobalContext);
            }
            if ( ! SecondaryLoaded)
            {
                SecondaryLoaded = pou.Visuelemtrace.LoadSecondarySource(SecondarySource, GlobalContext);
            }
        }
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext)
    {
        bool OUT = false;
        ClientData = clientData;
        return OUT;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public bool WriteBool(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        bool OUT = false;
        // With no source bound, the write is skipped and the method still returns false.
        if ((object) Source != pou.Visuelembase.Constants2.NullObject)
        {
            // Always writes false, together with the ClientData set through SetClientData and the
            // fixed code 13.
            Source.ApplyValue(false, ClientData, (short) 13, GlobalContext);
        }
        return OUT;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public bool ReadBool(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        bool OUT = false;
        if ((object) Source != pou.Visuelembase.Constants2.NullObject)
        {
            // Without a source the result stays false, so a missing source reads the same as a
            // false value.
            OUT = Source.GetValue(GlobalContext);
        }
        return OUT;
    }

    /////////////////////////////////////////////////////////////////////////
    //
    virtual public __Predefined.__IecString ReadString(IGlobalContext GlobalContext)
    {
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        __Predefined.__IecString OUT = new __Predefined.__IecString();
        // Without a secondary source, the freshly constructed __IecString is returned as is.
        // Otherwise its content is filled from the binding's value through __MOVE.
        if ((object) SecondarySource != pou.Visuelembase.Constants2.NullObject)
        {
            OUT.__MOVE(SecondarySource.GetValue(GlobalContext));
        }
        return OUT;
    }

}
}
