/*
 * Carries a business-rule error: a message plus an optional payload of any type. The second
 * constructor sets both, and ExtData stays null when it is omitted.
 */
using System.ComponentModel;

namespace Melmenex.Framework.Dto
{
    public class BusinessErrorDto
    {
        public BusinessErrorDto()
        {
        }

        public BusinessErrorDto(string message, object extData = null)
        {
            Message = message;
            ExtData = extData;
        }

        /// <summary>
        /// error message
        /// </summary>
        [Description("error message")]
        public string Message { get; set; }

        /// <summary>
        /// error ext data
        /// </summary>
        [Description("error ext data")]
        public object ExtData { get; set; }
    }
}
