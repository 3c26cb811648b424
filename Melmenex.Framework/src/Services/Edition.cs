/*
 * Product editions; Enterprise is the default value zero.
 */
namespace Melmenex.Services;

public enum Edition
{
    Enterprise = 0,
    Community = 1
}
