/*
 * Defines a small tree of mutable data holders, plus several interfaces whose members all take the
 * global context. Each of the four classes follows one lifecycle: the constructor calls arm, arm
 * calls __init to reset every field, and __getDeepCopy builds a fresh instance and then lets
 * __MOVE overwrite it from the source. Abi owns one Abj, Abj holds an array of Abk beside an
 * Int16, and each Abk owns an Abl wrapping an ElementList3. Abk also accepts named values through
 * SetValueGeneric, which writes into its own fields and into the ElementList3 inside its Abl.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// Root holder whose only state is one Abj; after __getDeepCopy the two Abi instances do not
    /// share that Abj, but they do share its Abk array, because Abj.__MOVE copies the array by
    /// reference.
    /// </summary>
    public class Abi {
        public Abj fut;
        /// <summary>
        /// Calling the virtual arm from the constructor means an override in a subclass runs before
        /// that subclass's constructor body has set anything.
        /// </summary>
        public Abi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The direct cast throws InvalidCastException when the context is some other
            // IGlobalContext implementation, so construction needs the concrete __GlobalContext; a
            // null context passes the cast unchanged.
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // fut is replaced with a new Abj on every __init, so any reference held to the
            // previous Abj stops reflecting this instance.
            fut = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // The constructor already runs __init, so the new instance starts with a fresh Abj
            // that __MOVE then replaces with a copy of the source's.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abi __tmp_class__ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abi(GlobalContext);
            __tmp_class__.__MOVE(this, GlobalContext);
            return __tmp_class__;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not an Abi, and a null obj or a
            // source whose fut was set to null fails with NullReferenceException on the next line.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abi __tmp_class__ = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abi)obj;
            fut = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj)(__tmp_class__.fut.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Re-running __init discards all current field values, so calling arm on a live
            // instance resets it; the result is always false, the default bool.
            __init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }

    /// <summary>
    /// Holds an array of Abk and an Int16 next to it; nothing in this class ties fuv to the length
    /// of fuu.
    /// </summary>
    public class Abj {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abk[] fuu;
        public System.Int16 fuv;
        public Abj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // A fresh Abj has no array at all, not an empty one, so readers of fuu have to handle
            // null until something assigns it.
            fuu = null;
            fuv = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj __tmp_class__ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj(GlobalContext);
            __tmp_class__.__MOVE(this, GlobalContext);
            return __tmp_class__;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj __tmp_class__ = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abj)obj;
            // Only the array reference is copied: a copy and its source share the same Abk
            // elements, so changing an element through one is seen through the other, while
            // replacing the whole array on one side is not.
            fuu = __tmp_class__.fuu;
            fuv = __tmp_class__.fuv;
        }
        
        public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }

    /// <summary>
    /// One entry of Abj's array; besides the shared lifecycle it implements IGenericSetterProvider
    /// so its fields can be assigned by key name.
    /// </summary>
    public class Abk : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fuw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable fux;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl aco;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2 fuz;
        public Abk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // __init gives fuw and aco new instances but leaves fux and fuz null, so those two are
            // the only fields that can be null on a fresh Abk.
            fuw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            fux = null;
            aco = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl(GlobalContext);
            fuz = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abk __tmp_class__ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abk(GlobalContext);
            __tmp_class__.__MOVE(this, GlobalContext);
            return __tmp_class__;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abk __tmp_class__ = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abk)obj;
            // fuw keeps its own instance and receives the source's through its __MOVE, while fux
            // and fuz copy references, so copies share the same BoolVariable and
            // OnlineVariableElement2 objects; aco alone is deep-copied.
            fuw.__MOVE(__tmp_class__.fuw);
            fux = __tmp_class__.fux;
            aco = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl)(__tmp_class__.aco.__getDeepCopy(GlobalContext)));
            fuz = __tmp_class__.fuz;
        }
        
        /// <summary>
        /// Keys are lowered with ToLowerInvariant, so matching ignores case:
        /// "Parameters.MethodParameters.iParameterCount" reaches the count branch. A key that
        /// matches no branch is ignored without any message.
        /// </summary>
        public void SetValueGeneric(string key, object value) {
            try {
                string lowerKey = key.ToLowerInvariant();
                if (lowerKey.Equals("stmethod")) {
                    // This branch replaces fuw with a new __IecString instead of calling __MOVE on
                    // it; a value that is not a string throws InvalidCastException, which the
                    // catch below logs, leaving fuw unchanged.
                    fuw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                }
                else {
                    if (lowerKey.Equals("m_pcall")) {
                        fux = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(value));
                    }
                    else {
                        if (lowerKey.Equals("parameters.methodparameters.parameters")) {
                            // The two parameter keys write through aco into its ElementList3,
                            // relying on aco and fuy having been set by __init; the element array
                            // and ElementCount arrive in separate calls, so nothing here keeps
                            // them in step.
                            aco.fuy.Elements = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2[])(value));
                        }
                        else {
                            if (lowerKey.Equals("parameters.methodparameters.iparametercount")) {
                                // Convert.ToInt16 accepts numbers and numeric strings: 5 or "5"
                                // sets ElementCount to 5, null gives 0, and 40000 throws
                                // OverflowException, which is caught and logged with ElementCount
                                // unchanged.
                                aco.fuy.ElementCount = Convert.ToInt16(value);
                            }
                            else {
                                if (lowerKey.Equals("resultparameter")) {
                                    fuz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2)(value));
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e) {
                // Failures surface only on the console with the key, value and stack trace; the
                // exception is swallowed, so a caller cannot tell a failed assignment from a
                // successful one. A null key fails in ToLowerInvariant and ends up here too.
                System.Console.WriteLine((((("Invalid assignment: key = " + key) + ", value = ") + value) + ""));
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }

    /// <summary>
    /// Thin wrapper around one ElementList3; copying deep-copies that list through the list's own
    /// __getDeepCopy, so copies of an Abk do not share the parameter list object.
    /// </summary>
    public class Abl {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3 fuy;
        public Abl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            fuy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl __tmp_class__ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl(GlobalContext);
            __tmp_class__.__MOVE(this, GlobalContext);
            return __tmp_class__;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl __tmp_class__ = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Abl)obj;
            // A source whose fuy was set to null makes this line throw NullReferenceException.
            fuy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3)(__tmp_class__.fuy.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
    /// <summary>
    /// Contract of seven members, each taking the context; gom returns an Aef, and gos returns an
    /// Aem for a given Int16 index.
    /// </summary>
    public interface Aee {
        bool gol(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aef gom(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 gor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Aem gos(System.Int16 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int64 gov(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 gow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
    /// <summary>
    /// Three Int16 operations, two taking a pair of Int16 inputs and one a single input, each with
    /// the context.
    /// </summary>
    public interface Aef {
        System.Int16 gon(System.Int16 first, System.Int16 second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 gop(System.Int16 first, System.Int16 second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 goq(System.Int16 first, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    /// <summary>
    /// Contract of nine context-taking members returning bool or Int16; fzk and fzo also take an
    /// Int16 argument.
    /// </summary>
    public interface Aby {
        System.Int16 fzk(System.Int16 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fzl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 fzm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 fzn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fzo(System.Int16 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 fzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fzq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        System.Int16 fzr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fzs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    /// <summary>
    /// Single member taking two IAlarmMetaObjectStub2 values and returning an Int16.
    /// </summary>
    public interface Acz {
        System.Int16 fpd(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 first, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    /// <summary>
    /// Five members; giy and gqk receive arrays alongside separate Int16 counts, and nothing in the
    /// signatures ties a count to its array's length.
    /// </summary>
    public interface Adn {
        PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock gix(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void giy(System.Int16 start, System.Int16 count, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub[] stubs, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abr settings, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub[] additionalStubs, System.Int16 additionalCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void gqi(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abs filter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int gqj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void gqk(System.Int64[] firstIds, System.Int16 firstCount, bool firstFlag, System.Int64[] secondIds, System.Int16 secondCount, bool secondFlag, System.Int16 firstValue, System.Int16 secondValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    /// <summary>
    /// Its Dispose takes the context and returns bool, so it is unrelated to System.IDisposable and
    /// is not invoked by a using statement.
    /// </summary>
    public interface Aaq {
        bool Dispose(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    /// <summary>
    /// Extends Aaq, so an implementation must also supply the context-taking Dispose.
    /// </summary>
    public interface Aap : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aaq {
        bool EditProperties(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aar properties, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool FillData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk end, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Zb data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gb arp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fkc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fkd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fbw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aar fbk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fke(bool enable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    public interface Aay : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aap, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aaq {
        /// <summary>
        /// Redeclares Aap.FillData with the same signature, which hides the inherited member; a
        /// single public method in an implementing class satisfies both declarations.
        /// </summary>
        bool FillData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk end, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Zb data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool flb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
