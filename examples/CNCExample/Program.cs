/*
 * Drives the CNC function blocks from a console, one command per line. Main starts the component
 * manager, creates the access object and passes each line of standard input to Execute. The feed,
 * start, 3d, tool, loops and feature commands set the state that later line and arc commands build
 * segments from. Each new segment is appended to the path and moves the current position to its
 * end. The chain and load commands set the list of block configurations; run sends the path
 * through that list with a simulator, and ipo runs the source, the blocks and an interpolator
 * cycle by cycle. The segment settings sit in GeoData's static fields, so every Program in the
 * process shares them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.Core.Components;

namespace CNCExample
{
    /// <summary>
    /// Does the host's part of the CNC function blocks: starts the component manager with the
    /// default profile as the launcher does, creates FBAccess by its type GUID and runs one command
    /// a line from standard input (see Help).
    /// </summary>
    public class Program
    {
        /// <summary>
        /// The type GUID that Main passes to CreateInstance to get the IFBAccess2 instance.
        /// </summary>
        private static readonly Guid s_fbAccessGuid = new Guid("{E463E1FA-94F1-4bf4-AAB6-700DDF6F090A}");
        /// <summary>
        /// Printed for any first word that no case matches; square brackets mark optional
        /// arguments.
        /// </summary>
        private const string Help =
            "feed VEL ACC DEC | start X Y Z | 3d on|off | tool left|right|off [R] | loops on|off | feature FLAGS | line X Y [Z] | " +
            "arc cw|ccw X Y CX CY | clear | path | filters | " +
            "chain NAME(p:v,...);... | run | ipo CYCLE_US MODE [JERK] [OVERRIDE] [EVERY] | save FILE | load FILE";

        private readonly IFBAccess2 m_access;
        private readonly TextWriter m_out;
        /// <summary>
        /// The segments in the order they were added; a segment's 1-based place here is its line
        /// and object number.
        /// </summary>
        private readonly List<IGeoData> m_path = new List<IGeoData>();
        private List<IFBConfigData> m_chain = new List<IFBConfigData>();
        /// <summary>
        /// Where the next line or arc starts; Add moves it to each new segment's end.
        /// </summary>
        private IPosData m_pos = new PosData(0, 0, 0);
        /// <summary>
        /// The feed values for new segments until a feed command changes them.
        /// </summary>
        private double m_dVel = 100, m_dAcc = 1000, m_dDec = 1000;

        public Program(IFBAccess2 access, TextWriter output)
        {
            m_access = access;
            m_out = output;
        }

        public static int Main(string[] args)
        {
            new ComponentManager5();
            bool bRestart;
            // Plug-ins are looked up in the folder of the executable.
            ComponentManager.Singleton.InitializePlugInCache(AppDomain.CurrentDomain.BaseDirectory, null, out bRestart);
            ComponentManager.Singleton.ActiveProfileName = "ElreVia";
            IFBAccess2 access = ComponentManager.Singleton.CreateInstance<IFBAccess2>(s_fbAccessGuid);
            Program p = new Program(access, Console.Out);
            string stLine;
            // Reading stops at the end of input or at a line that is "exit" once trimmed.
            while ((stLine = Console.ReadLine()) != null && stLine.Trim() != "exit")
                p.Execute(stLine);
            return 0;
        }

        /// <summary>Runs one command line and prints its result, or "error: ..." when it fails.</summary>
        public void Execute(string stLine)
        {
            // Splits on spaces and tabs and drops empty words, so a blank line returns without
            // output.
            string[] w = stLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return;
            // A missing argument throws IndexOutOfRangeException and a bad number throws
            // FormatException; both are printed as "error: ...". Assignments made before the
            // failure stay: "feed 200 500 x" keeps velocity 200 and acceleration 500 before D("x")
            // throws.
            try
            {
                switch (w[0])
                {
                    case "feed": m_dVel = D(w[1]); m_dAcc = D(w[2]); m_dDec = D(w[3]); break;
                    case "start": m_pos = new PosData(D(w[1]), D(w[2]), D(w[3])); break;
                    case "3d": GeoData.s_b3D = w[1] == "on"; break;
                    // "left" gives mark 2 and "right" gives 4; any other word gives 1. The radius
                    // is optional and defaults to 0.
                    case "tool": GeoData.s_toolMark = (ushort)(w[1] == "left" ? 2 : w[1] == "right" ? 4 : 1); GeoData.s_dToolRadius = w.Length > 2 ? D(w[2]) : 0; break;
                    case "loops": GeoData.s_loopMark = (ushort)(w[1] == "on" ? 128 : 64); break;
                    case "feature": GeoData.s_featureFlags = uint.Parse(w[1]); break;
                    // Z defaults to the current Z. The new segment's number is the path length
                    // plus one, so the first segment is 1.
                    case "line": Add(GeoData.Line(m_path.Count + 1, m_pos, D(w[1]), D(w[2]), w.Length > 3 ? D(w[3]) : m_pos.Z, m_dVel, m_dAcc, m_dDec)); break;
                    // Any word other than "cw" gives a counter-clockwise arc.
                    case "arc": Add(GeoData.Arc(m_path.Count + 1, m_pos, w[1] == "cw", D(w[2]), D(w[3]), D(w[4]), D(w[5]), m_dVel, m_dAcc, m_dDec)); break;
                    case "clear": m_path.Clear(); m_pos = new PosData(0, 0, 0); GeoData.s_b3D = false; GeoData.s_toolMark = 0; GeoData.s_loopMark = 0; GeoData.s_dToolRadius = 0; GeoData.s_featureFlags = 0; break;
                    case "path": Print(m_path); break;
                    case "filters": Filters(); break;
                    // Takes the rest of the raw line after the command word, because the chain
                    // text may contain spaces that splitting into w would lose.
                    case "chain": SetChain(stLine.Substring(stLine.IndexOf("chain") + 5).Trim()); break;
                    case "run": Run(); break;
                    case "ipo": Interpolate(w); break;
                    // load passes the file's text unchanged, while chain text typed by the user
                    // gets "v1;" put in front of it in SetChain.
                    case "save": File.WriteAllText(w[1], m_access.CreatePersistor().SerializeList(m_chain)); m_out.WriteLine("saved {0} block(s)", m_chain.Count); break;
                    case "load": SetChain(File.ReadAllText(w[1]).Trim(), true); break;
                    default: m_out.WriteLine(Help); break;
                }
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                m_out.WriteLine("error: " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the invariant culture, so "1.5" reads the same in every locale.
        /// </summary>
        private static double D(string st) => double.Parse(st, CultureInfo.InvariantCulture);

        /// <summary>
        /// Up to three decimals, with trailing zeros dropped: 4 prints "4", 2.5 prints "2.5" and
        /// 1/3 prints "0.333".
        /// </summary>
        private static string F(double d) => d.ToString("0.###", CultureInfo.InvariantCulture);

        private void Add(GeoData g)
        {
            m_path.Add(g);
            m_pos = g.DEST_POS_;
        }

        private void Print(IEnumerable<IGeoData> path)
        {
            foreach (IGeoData g in path)
            {
                // Arc types 2 and 3 also print the centre from P[0], P[1] and the radius from
                // P[2].
                string stGeo = (g.MOVTYP == 2 || g.MOVTYP == 3) ? string.Format(" centre ({0} {1}) r {2}", F(g.P[0]), F(g.P[1]), F(g.P[2])) : "";
                m_out.WriteLine("{0} type {1} ({2} {3} {4}) -> ({5} {6} {7}){8} length {9} vel {10} end {11}", g.SOURCELINE_NR, g.MOVTYP,
                    F(g.START_POS_.X), F(g.START_POS_.Y), F(g.START_POS_.Z), F(g.DEST_POS_.X), F(g.DEST_POS_.Y), F(g.DEST_POS_.Z), stGeo, F(g.LENGTH), F(g.VEL), F(g.VEL_END));
            }
        }

        private void Filters()
        {
            foreach (IFBMetaData md in m_access.Factory.GetRegisteredFBs())
            {
                m_out.WriteLine("{0}: {1}", md.GetName(), md.GetDescription());
                foreach (IFBParam p in md.GetParameters())
                    m_out.WriteLine("  {0} = {1}: {2}", p.GetName(), p.GetDefaultValue().GetParamType().Serialize(p.GetDefaultValue(), SerializeMode.UI), p.GetDescription());
            }
        }

        /// <summary>Sets the chain from "NAME(p:v,...);..." or, from a file, "v1;NAME(...);...".</summary>
        private void SetChain(string st, bool bVersioned = false)
        {
            // If parsing throws, m_chain is not assigned, so the old chain stays. ToList keeps one
            // list that run, ipo and save all use.
            m_chain = m_access.CreatePersistor().ParseList(bVersioned ? st : "v1;" + st, m_access.Factory).ToList();
            foreach (IFBConfigData cfg in m_chain)
                m_out.WriteLine("block " + cfg.Display());
        }

        private void Run()
        {
            IFBSimulator sim = m_access.CreateSimulator();
            // Capacity is max(5, 2n + 5): an empty path gives 5 and ten segments give 25. The
            // simulation starts at the origin, whatever the current position is.
            sim.Init(m_chain, Math.Max(5, m_path.Count * 2 + 5), new PosData(0, 0, 0), m_path, m_access.Factory);
            List<IGeoData> result = sim.Run();
            Print(result);
        }

        /// <summary>Source, the chain's blocks and the interpolator, run cycle by cycle.</summary>
        private void Interpolate(string[] w)
        {
            int iCapacity = Math.Max(5, m_path.Count * 2 + 5);
            // The mode word is matched to an IpoVelocityMode name, ignoring case. The cycle length
            // is w[1], and the jerk defaults to 0.
            IpoVelocityMode mode = (IpoVelocityMode)Enum.Parse(typeof(IpoVelocityMode), w[2], true);
            IFBInterpolator ipo = m_access.CreateInterpolator2(long.Parse(w[1]), mode, w.Length > 3 ? D(w[3]) : 0.0);
            if (w.Length > 4)
                ipo.Override = D(w[4]);
            // Prints every tenth cycle by default; an interval of 0 makes the modulo below throw
            // DivideByZeroException, which is reported as an error.
            int iEvery = w.Length > 5 ? int.Parse(w[5]) : 10;
            List<IFBInstance> blocks = new List<IFBInstance>();
            // Wires source, then each block fed by the one before, then the interpolator. The
            // blocks list follows the same order, so in each cycle every block runs after the
            // block that feeds it.
            IFBProducer src = m_access.CreateSource(m_path, iCapacity);
            blocks.Add(src);
            foreach (IFBConfigData cfg in m_chain)
            {
                IFBFilter f = m_access.Factory.Create(iCapacity, cfg);
                f.Connect(src);
                blocks.Add(f);
                src = f;
            }
            ipo.Connect(src);
            blocks.Add(ipo);
            int iCycle = 0;
            double dMaxVel = 0;
            // Stops when the interpolator reports done, or after one million cycles.
            while (!ipo.Done() && iCycle < 1000000)
            {
                foreach (IFBInstance b in blocks)
                    b.Run();
                iCycle++;
                dMaxVel = Math.Max(dMaxVel, ipo.Velocity);
                // The last cycle is printed even when it is not a multiple of the interval.
                if (iCycle % iEvery == 0 || ipo.Done())
                    m_out.WriteLine("cycle {0} line {1} pos ({2} {3} {4}) vel {5} status {6}", iCycle, ipo.CurrentSourceLine,
                        F(ipo.SetPosition.X), F(ipo.SetPosition.Y), F(ipo.SetPosition.Z), F(ipo.Velocity), ipo.Status);
            }
            m_out.WriteLine("done after {0} cycles, path {1}, max vel {2}", iCycle, F(ipo.WayPos), F(dMaxVel));
        }
    }
}
