/*
 * Builds a 26-entry table that pairs message texts from __GlobalContext with ids from Vfc, and
 * turns an id back into its text. __init creates the Vfb entries, then fills entry i from position
 * i of two parallel arrays. vhf scans the entries' bid fields for the requested id and returns the
 * matching Rdu text, optionally followed by the id in brackets. __MOVE copies the whole table
 * through __ArrayCopy.__MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vez
  {
    public Vfb[] vfa;
  
    public Vez(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      {
        int
          loop1 = 0;
        int[] dims3 = new int[]{26};

        vfa =  __ArrayCopy.__CREATE_57(dims3, GlobalContext);

        // Every slot gets a new Vfb before the loop below writes into slot fields. The bound 26
        // must match dims3 and the lengths of both arrays below.
        for(; loop1 < 26; vfa[loop1++] = new Vfb(GlobalContext));
      }

      // Order matters here. Position i in texts must line up with position i in ids, because vhf
      // finds a text only through the bid stored beside it.
      var texts = new[]
      {
        __GlobalContext.EmptyText, __GlobalContext.UnknownMessageText, __GlobalContext.RegisterClientDataFailedOne, __GlobalContext.RegisterClientDataFailedTwo,
        __GlobalContext.MeasureCharactersNotDoneMessage, __GlobalContext.MeasureCharactersNotDoneSecondMessage, __GlobalContext.MeasureStringAllocationFailure, __GlobalContext.CurveDataIncompleteMessage,
        __GlobalContext.CurveAllocationFailure, __GlobalContext.ReferenceCurveAllocationFailure, __GlobalContext.HeapCurveAllocationFailure, __GlobalContext.ClientDestroyedMessage,
        __GlobalContext.ClientCreatedMessage, __GlobalContext.ClientHandlingSpaceMessage, __GlobalContext.CurveProgrammingAllocationFailure, __GlobalContext.CurvesCsInitialAllocationFailure,
        __GlobalContext.AxesCsInitialAllocationFailure, __GlobalContext.ImageNameUnicodeMessage, __GlobalContext.LabelTextUnicodeMessage, __GlobalContext.InvalidGeneratedCodeCallMessage,
        __GlobalContext.InvalidCurveCallMessage, __GlobalContext.InvalidConversionMessage, __GlobalContext.ZoomingActivationFailure, __GlobalContext.ZoomingDeactivationFailure,
        __GlobalContext.PanningActivationFailure, __GlobalContext.PanningDeactivationFailure
      };
      var ids = new[]
      {
        _glob.Visuelemxychart.Vfc.vfd, _glob.Visuelemxychart.Vfc.vfe, _glob.Visuelemxychart.Vfc.vff,
        _glob.Visuelemxychart.Vfc.vfg, _glob.Visuelemxychart.Vfc.vfh, _glob.Visuelemxychart.Vfc.vfi,
        _glob.Visuelemxychart.Vfc.vfj, _glob.Visuelemxychart.Vfc.vfk, _glob.Visuelemxychart.Vfc.vfl,
        _glob.Visuelemxychart.Vfc.vfm, _glob.Visuelemxychart.Vfc.vfn, _glob.Visuelemxychart.Vfc.vfo,
        _glob.Visuelemxychart.Vfc.vfp, _glob.Visuelemxychart.Vfc.vfq, _glob.Visuelemxychart.Vfc.vfr,
        _glob.Visuelemxychart.Vfc.vfs, _glob.Visuelemxychart.Vfc.vft, _glob.Visuelemxychart.Vfc.vfu,
        _glob.Visuelemxychart.Vfc.vfv, _glob.Visuelemxychart.Vfc.vfw, _glob.Visuelemxychart.Vfc.vfx,
        _glob.Visuelemxychart.Vfc.vfy, _glob.Visuelemxychart.Vfc.vfz, _glob.Visuelemxychart.Vfc.vga,
        _glob.Visuelemxychart.Vfc.vgb, _glob.Visuelemxychart.Vfc.vgc
      };
      // Entry i receives texts[i] into its existing Rdu string and ids[i] as its bid. With 26 of
      // each, every slot is filled.
      for(int entry = 0; entry < 26; entry++)
      {
        vfa[entry].Rdu.__MOVE(texts[entry]);
        vfa[entry].bid = ids[entry];
      }
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Vez rtValue = new Vez(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Vez _from = (Vez)obj;
      __ArrayCopy.__MOVE(_from.vfa, vfa, GlobalContext);
    }

    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }

    /// <summary>
    /// Turns messageId into text. If it equals Vfc.vfd, an empty string comes back at once.
    /// Otherwise found starts at Vfc.vfe, which is used as the fallback index. The first entry
    /// among indices 0 to Vfc.vgd - 1 whose bid equals messageId replaces that fallback.
    /// </summary>
    virtual public __IecString vhf(short messageId, bool withId, IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      __IecString text = new __IecString();
      short loop_index1 = 0;
      short found = 0;
      __IecString suffix = new __IecString();
      if(messageId == _glob.Visuelemxychart.Vfc.vfd)
      {
        return text;
      }
      else
      {
        found = _glob.Visuelemxychart.Vfc.vfe;
        loop_index1 = 0;
        // The loop runs while loop_index1 is not above vgd - 1, so it covers indices 0 through vgd
        // - 1. The break keeps the first match if ids repeat.
        for(;!(loop_index1 > _glob.Visuelemxychart.Vfc.vgd - 1);loop_index1++)
        {
          if(vfa[loop_index1].bid == messageId)
          {
            found = loop_index1;
            break;
          }
        }
        
        // Example: messageId 7 with withId true yields the entry's text followed by " (msgId: 7)".
        // With withId false, it yields the text alone.
        if(withId)
        {
          // The suffix is built in two steps, first the opening part with the number and then the
          // closing bracket, before it is joined to the entry text.
          suffix.__MOVE(__IecString.__CONCAT(" (msgId: ", __ConversionFunctions.INT_TO_STRING(messageId)));
          suffix.__MOVE(__IecString.__CONCAT(suffix, ")"));
          text.__MOVE(__IecString.__CONCAT(vfa[found].Rdu, suffix));
        }
        else
        {
          text.__MOVE(vfa[found].Rdu);
        }
        return text;
      }
    }

    virtual public void alb(IGlobalContext GlobalContext)
    {
    }
  }
}
