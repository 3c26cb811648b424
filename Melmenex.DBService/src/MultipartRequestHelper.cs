/*
 * Small checks for reading multipart requests. GetBoundary pulls the boundary from the
 * Content-Type header and validates it, and IsMultipartContentType tests a raw Content-Type
 * string. The two disposition checks tell a plain form field from a file section by whether a
 * filename is present.
 */
using Microsoft.Net.Http.Headers;
using System;
using System.IO;

namespace Melmenex.DBService
{
    public static class MultipartRequestHelper
    {
        /// <summary>
        /// 返回分离器信息
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="lengthLimit"></param>
        /// <returns></returns>
        /// <exception cref="InvalidDataException"></exception>
        /// <example>* Example Boundary
        /// HTTP/1.1 200 OK
        /// Date: Fri, 26 Aug 2011 19:31:22 GMT
        /// Content-Type: multipart/mixed; boundary="gc0pJq0M:08jU534c0p"
        /// </example>
        public static string GetBoundary(MediaTypeHeaderValue contentType, int lengthLimit)
        {
            // RemoveQuotes strips surrounding double quotes, so boundary="abc" and boundary=abc
            // both yield abc.
            var boundary = HeaderUtilities.RemoveQuotes(contentType.Boundary).Value;

            if (string.IsNullOrWhiteSpace(boundary))
            {
                throw new InvalidDataException("Missing content-type boundary.");
            }

            // With lengthLimit 70, a 71-character boundary throws InvalidDataException, while
            // exactly 70 characters passes.
            if (boundary.Length > lengthLimit)
            {
                throw new InvalidDataException(
                    $"Multipart boundary length limit {lengthLimit} exceeded.");
            }

            return boundary;
        }

        /// <summary>
        /// 判断请求上下文是否可用
        /// </summary>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static bool IsMultipartContentType(string contentType)
        {
            // This is a substring test, so any value containing multipart/ in any letter case,
            // such as Multipart/Form-Data; boundary=x, returns true.
            return !string.IsNullOrEmpty(contentType)
                   && contentType.IndexOf("multipart/", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// 判断是否是规范内容与
        /// </summary>
        /// <param name="contentDisposition"></param>
        /// <returns></returns>
        public static bool HasFormDataContentDisposition(ContentDispositionHeaderValue contentDisposition)
        {
            // For a non-null header of type form-data, exactly one of this and
            // HasFileContentDisposition is true; this one needs both filename and filename* to be
            // empty.
            return contentDisposition != null
                    && contentDisposition.DispositionType.Equals("form-data")
                    && string.IsNullOrEmpty(contentDisposition.FileName.Value)
                    && string.IsNullOrEmpty(contentDisposition.FileNameStar.Value);
        }

        /// <summary>
        /// 判断是否是规范内容与
        /// </summary>
        /// <param name="contentDisposition"></param>
        /// <returns></returns>
        public static bool HasFileContentDisposition(ContentDispositionHeaderValue contentDisposition)
        {
            // Either the filename or the filename* parameter is enough to mark the section as a
            // file.
            return contentDisposition != null
                    && contentDisposition.DispositionType.Equals("form-data")
                    && (!string.IsNullOrEmpty(contentDisposition.FileName.Value)
                        || !string.IsNullOrEmpty(contentDisposition.FileNameStar.Value));
        }
    }
}
