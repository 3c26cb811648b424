/*
 * Defines DrawType, three short constants valued 0, 1 and 2, and the IntVisuElemDataSourceBinding
 * constructor and __Init method, which work on the binding's dataSource and dataSourceAccess
 * fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    
    #pragma warning disable 1591 // Disable compiler warning about missing XML comment
    /// <summary>
    /// <para>Generated from draw_type</para>
    /// </summary>
	public partial class DrawType
	{
		  /// <summary>
		  /// The values run in order from 0, so First is 0, Second is 1 and Third is 2.
		  /// </summary>
		  public const short First = (short)0;
		  public const short Second = (short)1;
		  public const short Third = (short)2; 
    }
    
    #pragma warning disable 1591 // Disable compiler warning about missing XML comment
    /// <summary>
    /// <para>Generated from IntVisuElemDataSourceBinding</para>
    /// </summary>
	public partial class IntVisuElemDataSourceBinding
	{
	
		#pragma warning restore 1591 
        /// <summary>
        /// The constructor sets nothing, so both fields keep their default null until they are
        /// assigned.
        /// </summary>
        public IntVisuElemDataSourceBinding(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext @GlobalContext)
        {
        }

        /// <summary>
        /// <para>Generated from __Init</para>
        /// </summary>
		public  void __Init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext @GlobalContext)
		{
    		#region Init external variables.
    		// __Init puts both fields back to null, which drops any data source bound earlier.
    		dataSource = null;
    		dataSourceAccess = null;
    		#endregion
        }
    }
}
