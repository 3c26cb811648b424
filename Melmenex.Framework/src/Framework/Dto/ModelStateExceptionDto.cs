/*
 * One validation error: its text, optional payload and exception message.
 */
namespace Melmenex.Framework.Dto
{
    public class ModelStateExceptionDto
    {
        public string Error { get; set; }

        public object ExtData { get; set; }

        public string ExceptionMessage { get; set; }
    }
}
