namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// These values represent the current state of the alarm and are used in an alarm summary as column type
	/// </summary>
	public class Pvu
	{
		
		/// <summary>
		/// Keine Störung (NO_FAULT)
		/// </summary>
		public const short Pvv = 0;
		
		/// <summary>
		/// Störung ankommend (FAULT_COMING)
		/// </summary>
		public const short Pvw = 1;
		
		/// <summary>
		/// Störung gehend (FAULT_GOING)
		/// </summary>
		public const short Pvx = 2;
		
		/// <summary>
		/// Störung bestätigt (FAULT_ACK)
		/// </summary>
		public const short Pvy = 3;
	}
}
