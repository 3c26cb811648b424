/*
 * Extends BusinessErrorDto with a trace id and a field error list. Each constructor that takes
 * arguments sets the message and trace id first, through the two-argument one.
 */
using Melmenex.Framework.Dto;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melmenex.Services
{
    public class MelmenexErrorDto : BusinessErrorDto
    {
        public MelmenexErrorDto()
        {
        }

        public MelmenexErrorDto(string message, string traceId)
        {
            Message = message;
            TraceId = traceId;
        }

        /// <summary>
        /// A call with two arguments binds to the constructor above. A literal null as the third
        /// argument binds to the list overload, since List is more specific than object.
        /// </summary>
        public MelmenexErrorDto(string message, string traceId, Object extData = null) : this(message, traceId)
        {
            ExtData = extData;
        }

        public MelmenexErrorDto(string message, string traceId, List<FieldErrorInfoDto> errors) : this(message, traceId)
        {
            Errors = errors;
        }

        [Description("trace id")]
        public string TraceId { get; set; }

        [Description("error list")]
        public List<FieldErrorInfoDto> Errors { get; set; }
    }
}
