/*
 * Collects x86-64 machine code bytes in a memory stream and encodes memory operands. Callers
 * append raw bytes, 32-bit or 64-bit values, or a whole REX/opcode/ModRM/SIB/displacement sequence
 * through AddModRegRm. They then take the finished bytes with ToArray, which also empties the
 * buffer for the next instruction. The public AddModRegRm handles base-plus-scaled-index
 * addressing and passes base-only operands to its private overload; both build their bytes with
 * GetMOD and GetModRegRm, and the indexed form also uses GetSIB.
 */
using System.IO;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.Codex86_64
{
	public class InstructionBuilder
	{
		private MemoryStream m_ms;
		private BinaryWriter m_bw;
		private CPUx86_64 m_cpu;
		
		public InstructionBuilder(CPUx86_64 cpu)
		{
			m_ms = new MemoryStream();
			m_bw = new BinaryWriter(m_ms);
			m_cpu = cpu;
		}
		
		/// <summary>
		/// Expects the buffer to be empty from the previous ToArray or XReset and reports leftover
		/// bytes through the CPU's Assert; it clears the buffer either way.
		/// </summary>
		public void Init()
		{
			if( m_ms.Length != 0 )
			{
				m_cpu.Assert( false , "IB state");
			}
			
			// Init instruction builder
			m_ms.SetLength(0);
		}
		
		// Release all temporary memory
		public void XReset()
		{
			m_ms.SetLength(0);
		}
		
		/// <summary>
		/// The writer is flushed before copying so no buffered bytes are lost, and the stream is
		/// truncated afterwards so the next instruction starts from an empty buffer.
		/// </summary>
		public byte[] ToArray()
		{
			m_bw.Flush();
			m_ms.Flush();
			byte[] ab = m_ms.ToArray();
			
			m_ms.SetLength(0);
			return ab;
		}

		public void AddByte ( byte by )
		{
			m_bw.Write(by);
		}
		
		public void AddBytes( params byte[] bytes )
		{
			foreach( byte b in bytes)
			{
				m_bw.Write(b);
			}
		}
		
		/// <summary>
		/// BinaryWriter writes little-endian, which is the byte order x86 expects for immediates
		/// and displacements.
		/// </summary>
		public void AddUInt ( uint ui )
		{
			m_bw.Write(ui);
		}

		public void AddULong ( ulong ul )
		{
			m_bw.Write(ul);
		}
		
		
		
		/// <summary>
		/// Emits a REX prefix only when some bit is set, then an optional 0x0F escape, the opcode
		/// bytes, a ModRM byte whose rm field is 4 to announce a SIB byte, the SIB byte, and
		/// finally a disp8 or disp32 chosen by MOD. A null index falls back to the base-only form.
		/// </summary>
		public bool AddModRegRm(bool b16BitOpCode, Register RegBase, Register RegIndex, int nOffset, bool bRegOpREX, byte byRegOperand, int nScale, bool b64BitOperand, params byte[] byOpCode)
		{
			if( null == RegIndex )
			{
				return AddModRegRm( b16BitOpCode,  RegBase, nOffset, bRegOpREX, byRegOperand, b64BitOperand, byOpCode );
			}
			// In a SIB byte, index number 4 means "no index", so RSP cannot be encoded as the
			// index.
			if( Registername.RSP == RegIndex.Name )
			{
				//RSP as participant in SIB is not allowed
				return false;
			}
			byte byREX = 0;
			if( RegBase.NeedsREX )
			{
				byREX = CPUx86_64.byREXB_rm;
			}
			if( RegIndex.NeedsREX )
			{
				byREX |= CPUx86_64.byREXX_SIB;
			}
			if( bRegOpREX )
			{
				byREX |= CPUx86_64.byREXR_reg;
			}
			if( true == b64BitOperand )
			{
				byREX |= CPUx86_64.byREXW_OperandSize;
			}
			if( 0 != byREX )
			{
				AddByte( byREX );
			}
			if( b16BitOpCode )
			{
				AddByte( 0x0F );
			}
			foreach( byte byOp in byOpCode )
			{
				AddByte( byOp );
			}

			// The displacement size comes from the offset and the base register; for example, an
			// offset of 0x10 gives MOD 1 and one displacement byte.
			byte byMOD = GetMOD(RegBase, (uint)nOffset);
			byte byREG = byRegOperand;
			byte byRM = 4;
			byte byModRegRm = GetModRegRm(byMOD, byREG, byRM);
			AddByte( byModRegRm );
			
			if( 1 < nScale && 2 != nScale && 4 != nScale && 8 != nScale )
			{
				return false;
			}
			byte bySIB = GetSIB(RegBase, RegIndex, nScale);
			AddByte( bySIB );

			if( 1 == byMOD )
			{
				AddByte( (byte)nOffset );
			}
			else if( 2 == byMOD )
			{
				AddUInt( (uint)nOffset );
			}

			return true;
		}
		
		
		/// <summary>
		/// Base-only form: rm holds the base number directly. When rm is 4 (RSP or R12), the CPU
		/// expects a SIB byte, so a fixed SIB 0x24 is added with scale 1, no index and base 4.
		/// </summary>
		bool AddModRegRm(bool b16BitOpCode, Register RegBase, int nOffset, bool bRegOpREX, byte byRegOperand, bool b64BitOperand, params byte[] byOpCode)
		{
			byte byREX = 0;
			
			if( RegBase.NeedsREX )
			{
				byREX = CPUx86_64.byREXB_rm;
			}
			if( bRegOpREX )
			{
				byREX |= CPUx86_64.byREXR_reg;
			}
			if( true == b64BitOperand )
			{
				byREX |= CPUx86_64.byREXW_OperandSize;
			}
			if( 0 != byREX )
			{
				AddByte( byREX );
			}
			if( b16BitOpCode )
			{
				AddByte( 0x0F );
			}
			foreach( byte byOp in byOpCode )
			{
				AddByte( byOp );
			}

			byte byMOD = GetMOD(RegBase, (uint)nOffset);
			byte byREG = byRegOperand;
			byte byRM = RegBase.Num;
			byte byModRegRm = GetModRegRm(byMOD, byREG, byRM);
			AddByte( byModRegRm );

			if( 4 == RegBase.Num )
			{
				AddByte( 0x24 );
			}

			if( 1 == byMOD )
			{
				AddByte( (byte)nOffset );
			}
			else if( 2 == byMOD )
			{
				AddUInt( (uint)nOffset );
			}
			return true;
		}

		
		
		

		
		/// <summary>
		/// Maps a scale of 2, 4 or 8 to the two-bit field values 1, 2 or 3; any other scale gives
		/// 0. For example, scale 8, index number 1 and base number 0 give 0xC0 | 0x08 | 0 = 0xC8.
		/// </summary>
		private byte GetSIB(Register RegBase, Register RegIndex, int nScale)
		{
			byte byScale = 0x0;
			
			if( 1 < nScale )
			{
				if(2 == nScale)
				{
					byScale = 1;
				}
				else if( 4 == nScale )
				{
					byScale = 2;
				}
				else if( 8 == nScale )
				{
					byScale = 3;
				}
			}
			
			byte bySIB = (byte)(byScale << 6);
			bySIB |= (byte)(RegIndex.Num << 3);
			bySIB |= (byte) RegBase.Num;
			
			return bySIB;
		}
		
		/// <summary>
		/// MOD 0 means no displacement, 1 means a disp8 and 2 means a disp32. With base number 5
		/// (RBP or R13), MOD 0 selects a different addressing form, so a zero offset is encoded as
		/// a disp8 of 0 instead.
		/// </summary>
		private byte GetMOD(Register RegBase, uint uiOffset)
		{
			byte byMOD = 0xff;
			
			// Displacement
			if( 0 == uiOffset )
			{
				byMOD = 0; 
				if( 5 == RegBase.Num )
				{
					byMOD = 1;
				}
			}
			else if( CPUx86_64.FitsIn8BitsSigned( uiOffset ) )
			{
				byMOD = 1;
			}
			else
			{
				byMOD = 2;
			}
			return byMOD;
		}
		
		
		/// <summary>
		/// Packs the fields as mod(2 bits), reg(3 bits) and rm(3 bits); for example, mod 1, reg 2
		/// and rm 4 give 0x40 | 0x10 | 0x04 = 0x54.
		/// </summary>
		private byte GetModRegRm(byte byMOD, byte byREG, byte byRM)
		{
			byte byModRegRm = (byte)(byMOD << 6);
			byModRegRm |= (byte)(byREG << 3);
			byModRegRm |= byRM;
			
			return byModRegRm;
		}
		
	}
}
