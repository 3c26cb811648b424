/*
 * Tracks which general-purpose and XMM registers the code generator is holding while it emits
 * code. Each Register keeps a usage count and an ever-used flag. Use and Free ask the CPU to push
 * or pop a register that is already in use; Allocate and Deallocate only change the count.
 * Registermanager owns the register lists, hands out a free register (preferring one chosen
 * through NextRegister), releases registers, maps call parameters to registers, and merges
 * ever-used flags from another manager.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Codex86_64
{
	/// <summary>
	/// Values 0 to 15 are the hardware register numbers, where 8 and above need a REX bit. XMM
	/// marks an SSE register whose own number is stored separately, and NONE marks an unset
	/// register.
	/// </summary>
	public enum Registername : byte
	{
		RAX = 0,
		RCX = 1,
		RDX = 2,
		RBX = 3,
		RSP = 4,
		RBP = 5,
		RSI = 6,
		RDI = 7,
		R8 =  8,
		R9 =  9,
		R10 = 10,
		R11 = 11,
		R12 = 12,
		R13 = 13,
		R14 = 14,
		R15 = 15,
		XMM = 127,
		NONE = 255
	}

	public class Register
	{
		Registername m_regName = Registername.NONE;
		/// <summary>
		/// Holds the SSE register number; 0xff for general-purpose registers.
		/// </summary>
		byte m_byXMMRegisterNumber = 0xff;
		/// <summary>
		/// Nesting depth: how many current holders the register has.
		/// </summary>
		int m_nUsage;
		/// <summary>
		/// Records whether the register was touched at any point since the last Reset.
		/// </summary>
		bool m_bEverUsed;
		
		CPUx86_64 m_cpu;

		
		public Register( Registername regName, CPUx86_64 cpu)
		{
			m_regName = regName;
			m_nUsage = 0;
			m_bEverUsed = false;
			m_cpu = cpu;
			m_byXMMRegisterNumber = 0xff;
		}
		
		public Register( Registername regName, byte byXMMRegisterNumber, CPUx86_64 cpu)
		{
			m_regName = regName;
			m_nUsage = 0;
			m_bEverUsed = false;
			m_cpu = cpu;
			m_byXMMRegisterNumber = byXMMRegisterNumber;
		}

		public bool IsXMMReg
		{
			get
			{
				return Registername.XMM == m_regName;
			}
		}
		
		public void Reset()
		{
			m_nUsage = 0;
			m_bEverUsed = false;
		}
		
		/// <summary>
		/// For general-purpose registers this is the low three bits used in ModRM and SIB fields;
		/// for example, R13 (13) gives 5. The fourth bit goes into REX through NeedsREX.
		/// </summary>
		public byte Num
		{
			get
			{
				if( false == IsXMMReg )
				{
					return (byte)((byte)m_regName % 8 ); 
				}
				else
				{
					return m_byXMMRegisterNumber;
				}
			}
		}
		
		public Registername Name
		{
			get
			{
				// Name is only meaningful for general-purpose registers, so reading it on an XMM
				// register is reported through Assert.
				if( IsXMMReg )
				{
					m_cpu.Assert( false , "Invalid register usage");
				}
				return m_regName;
			}
		}
		
		// Use register on the stack. If register was already used, a push is issued
		public bool Use()
		{
			// XMM registers are counted but never saved to the stack here, so the call returns
			// false.
			if( IsXMMReg )
			{
				m_nUsage++;
				m_bEverUsed = true;
				return false;
			}
			bool bUsedBefore = false;
			// A second holder needs the register's current value kept, so it is pushed before the
			// count goes up. The return value tells the caller whether a push happened.
			if( 0 < m_nUsage )
			{
				m_cpu.CodePush( this );
				bUsedBefore = true;
			}
			m_nUsage++;
			m_bEverUsed = true;
			
			return bUsedBefore;
		}
		
		public void Free()
		{
			if( IsXMMReg )
			{
				m_cpu.Assert( false , "Invalid register usage");
				return;
			}
			// Pops only when an outer holder still exists, mirroring the push in Use.
			if( 1 < m_nUsage )
			{
				m_cpu.CodePop( this );
			}
			m_nUsage--;
			m_bEverUsed = true;
		}
		
		/// <summary>
		/// Unlike Use and Free, Allocate and Deallocate only change the count and emit no code.
		/// </summary>
		public void Allocate()
		{
			m_nUsage++;
			m_bEverUsed = true;
		}
		
		public void Deallocate()
		{
			m_nUsage--;
			m_bEverUsed = true;
		}
		
		public bool Used
		{
			get
			{
				if( 0 == m_nUsage )
				{
					return false;
				}
				return true;
			}
		}

		public int Usage
		{
			get
			{
				return m_nUsage;
			}
		}
		
		public bool EverUsed
		{
			get
			{
				return m_bEverUsed;
			}
			set
			{
				m_bEverUsed = value;
			}
		}

		public bool NeedsREX
		{
			get
			{
				if( IsXMMReg )
				{
					return false;
				}
				if( 8 > (byte)Name )
				{
					return false;
				}
				return true;
			}
		}
		
		/// <summary>
		/// Without a REX prefix, byte-register numbers 4 to 7 select AH, CH, DH and BH. The REX
		/// prefix is what selects the low bytes of RSP, RBP, RSI and RDI.
		/// </summary>
		public bool NeedsREXForByteAccess
		{
			get
			{
				if( IsXMMReg )
				{
					return false;
				}
				if( 4 <= (byte)Name && 7 >= (byte)Name )
				{
					return true;
				}
				return false;
			}
		}

		
		public bool UpToDate
		{
			get
			{
				return EverUsed;
			}
		}
	}
	
	public class Registermanager
	{
		public Register R_RAX; // Default return value
		public Register R_RDX;
		public Register R_RCX;
		public Register R_RDI;
		public Register R_FIRST_PARAM;
		
		public Register R_XMM_RETURNVALUE;
		
		CPUx86_64 m_cpu;
		bool m_bSSE2;
		
		
		/// <summary>
		/// Holds the general-purpose registers in the order they were added with AddRegister; Merge
		/// and the fallback in AllocateRegister depend on this order.
		/// </summary>
		List<Register> m_alGPRegisters = new List<Register>();
		List<Register> m_alXMMRegisters; // lazy allocation

		/// <summary>
		/// Preferred register for the next AllocateRegister call; it is cleared only by Reset.
		/// </summary>
		Register m_regNext;

		
		
		public Registermanager( CPUx86_64 cpu, bool bSSE2)
		{
			m_cpu = cpu;
			
			if( bSSE2 )
			{
				m_bSSE2 = bSSE2;
				m_alXMMRegisters = new List<Register>();
			}
		}
		
		public void Reset()
		{
			m_regNext = null;
			foreach( Register reg in m_alGPRegisters )
			{
				reg.Reset();
			}
			if( m_bSSE2 )
			{
				foreach( Register reg in m_alXMMRegisters )
				{
					reg.Reset();
				}
			}
		}
		
		// Debugging helper
		public bool CheckState()
		{
			foreach( Register reg in m_alGPRegisters )
			{
				if( 0 != reg.Usage )
				{
					return false;
				}
			}
			if( m_bSSE2 )
			{
				foreach( Register reg in m_alXMMRegisters )
				{
					if( 0 != reg.Usage )
					{
						return false;
					}
				}
			}
			return true;
		}
		
		public void AddRegister( Register Reg )
		{
			if( Reg.IsXMMReg )
			{
				m_cpu.Assert( m_bSSE2, "Invalid register usage" );
				m_alXMMRegisters.Add( Reg );
			}
			else
			{
				m_alGPRegisters.Add(Reg);
			}
		}
		
		public Register AllocateRegister( bool bSSE2Register )
		{
			// The preferred register is used only when its kind (XMM or general-purpose) matches
			// the request and the matching register is currently free. Otherwise the search falls
			// through to the first free register in list order.
			if( null != m_regNext )
			{
				if( true == bSSE2Register && true == m_regNext.IsXMMReg )
				{
					foreach(Register reg in m_alXMMRegisters )
					{
						if( reg.Num == m_regNext.Num )
						{
							if( false == reg.Used )
							{
								reg.Use();
								return reg;
							}
						}
					}
				}
				else if( false == bSSE2Register && false == m_regNext.IsXMMReg )
				{
					foreach(Register reg in m_alGPRegisters )
					{
						if( reg.Num == m_regNext.Num && reg.Name == m_regNext.Name )
						{
							if( false == reg.Used )
							{
								reg.Use();
								return reg;
							}
						}
					}
				}
				//else Type mismatch: Real requested but got Integer or vv, ignore
			}
			
			if( bSSE2Register )
			{
				m_cpu.Assert( m_bSSE2, "Invalid register usage" );
				foreach(Register reg in m_alXMMRegisters )
				{
					if( false == reg.Used )
					{
						reg.Allocate();
						return reg;
					}
				}
			}
			else
			{
				foreach(Register reg in m_alGPRegisters )
				{
					if( false == reg.Used )
					{
						reg.Allocate();
						return reg;
					}
				}
			}
			
			// When every register is taken, the failure is reported through Assert and the first
			// general-purpose register is returned.
			m_cpu.Assert( false, "Expression too complex: Use temporary results!" );
			return m_alGPRegisters[0];
		}

		
		public void FreeRegister( Register Reg )
		{
			if( Reg.IsXMMReg )
			{
				m_cpu.Assert( m_bSSE2, "Invalid register usage" );
			}
			// The register is expected to have exactly one holder: after Deallocate, any remaining
			// use is reported as an internal error.
			Reg.Deallocate();
			m_cpu.Assert( false == Reg.Used, "Internal error: Register not freed" );
		}
		
		public List<Register> GPRegisters
		{
			get { return m_alGPRegisters; }
		}
		
		public List<Register> XMMRegisters
		{
			get { return m_alXMMRegisters; }
		}
		
		public int UsedXMMRegisterCount
		{
			get
			{
				m_cpu.Assert( m_bSSE2, "Invalid register usage" );
				int nUsage = 0;
				foreach( Register reg in m_alXMMRegisters )
				{
					if( true == reg.Used )
					{
						nUsage++;
					}
				}
				return nUsage;
			}
		}
		
		/// <summary>
		/// Combines the ever-used flags of the other manager into this one by list position, so
		/// both managers must list their registers in the same order.
		/// </summary>
		public void Merge(Registermanager regman )
		{
			for( int i = 0; i < regman.GPRegisters.Count; i++ )
			{
				Register reg = regman.GPRegisters[i];
				if( reg.EverUsed)
				{
					m_alGPRegisters[i].EverUsed = true;
				}
			}
			
			if( m_bSSE2 )
			{
				for( int i = 0; i < regman.XMMRegisters.Count; i++ )
				{
					Register reg = regman.XMMRegisters[i];
					if( reg.EverUsed )
					{
						m_alXMMRegisters[i].EverUsed = true;
					}
				}
			}
		}
		
		public Register NextRegister
		{
			set
			{
				m_regNext = value;
			}
		}
		
		/// <summary>
		/// Integer parameters 0 to 3 map to RCX, RDX, R8 and R9; real parameters map to the XMM
		/// register with that number. Null is returned when no register matches, for example for
		/// integer parameter 4.
		/// </summary>
		public Register GetParameterRegister( int iParameterNumber, bool bReal)
		{
			if( bReal )
			{
				m_cpu.Assert( m_bSSE2, "Invalid register usage" );
				foreach( Register reg in m_alXMMRegisters )
				{
					if( iParameterNumber == reg.Num )
					{
						return reg;
					}
				}
			}
			else
			{
				foreach( Register reg in m_alGPRegisters )
				{
					if( 0 == iParameterNumber && Registername.RCX == reg.Name )
					{
						return reg;
					}
					if( 1 == iParameterNumber && Registername.RDX == reg.Name )
					{
						return reg;
					}
					if( 2 == iParameterNumber && Registername.R8 == reg.Name )
					{
						return reg;
					}
					if( 3 == iParameterNumber && Registername.R9 == reg.Name )
					{
						return reg;
					}
				}
			}
			return null; 
		}
		
	}
}
