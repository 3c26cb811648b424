/*
 * Groups the validation errors reported for one field; the constructor starts Errors as an empty
 * list.
 */
using System.Collections.Generic;

namespace Melmenex.Framework.Dto
{
    public class FieldErrorInfoDto
    {
        public FieldErrorInfoDto()
        {
            Errors = new List<ModelStateExceptionDto>();
        }

        public string Field { get; set; }

        public List<ModelStateExceptionDto> Errors { get; set; }
    }
}
