/*
 * Error body with a string code, a message and per-field error groups. Errors always starts as an
 * empty list, and Message keeps its default "not found" unless a constructor sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melmenex.Framework.Dto
{
    public class HttpErrorDto
    {
        public HttpErrorDto()
        {
        }

        public HttpErrorDto(Enum code, string message)
        {
            // The code is the enum member's name, so a value named Forbidden gives "Forbidden"; a
            // null enum throws here.
            Code = code.ToString();
            Message = message;
        }

        public HttpErrorDto(string code, string message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>
        /// error code
        /// </summary>
        [Description("error code")]
        public string Code { get; set; }

        /// <summary>
        /// error message
        /// </summary>
        [Description("error message")]
        public string Message { get; set; } = "not found";

        /// <summary>
        /// errors
        /// </summary>
        [Description("errors")]
        public List<FieldErrorInfoDto> Errors { get; set; } = new List<FieldErrorInfoDto>();
    }
}
