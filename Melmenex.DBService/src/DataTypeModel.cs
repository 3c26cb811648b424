namespace Melmenex.DBService
{
    /// <summary>
    /// Describes a column type an engine supports, with its allowed operators and size limits.
    /// </summary>
    public class DataTypeModel
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DataTypeModel() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="operatorTypes"></param>
        public DataTypeModel(string name, OperatorType[] operatorTypes)
        {
            Name = name;
            OperatorTypes = operatorTypes;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="operatorTypes"></param>
        /// <param name="precision"></param>
        /// <param name="scale"></param>
        public DataTypeModel(string name, OperatorType[] operatorTypes, int precision, int scale) : this(name, operatorTypes)
        {
            Precision = precision;
            Scale = scale;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="operatorTypes"></param>
        /// <param name="maxLength"></param>
        public DataTypeModel(string name, OperatorType[] operatorTypes, long maxLength) : this(name, operatorTypes)
        {
            MaxLength = maxLength;
            DefaultLength = maxLength;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 最大长度
        /// </summary>
        public long MaxLength { get; set; }

        /// <summary>
        /// 默认长度
        /// </summary>
        public long DefaultLength { get; set; }

        /// <summary>
        /// 小数点位数
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// 小数后位数
        /// </summary>
        public int Scale { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        public OperatorType[] OperatorTypes { get; set; }
    }
}
