/*
 * Sorts an IQueryable by a property named at run time, such as one taken from a request string.
 * The string is split into a property name and an optional direction. A call to Queryable.OrderBy
 * or OrderByDescending is then built as an expression tree and handed to the query's own provider,
 * so a database provider can translate the sort.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Melmenex.Framework.Extensions
{
    public static class OrderByExtension
    {
        /// <summary>
        /// 根据传入的字符串对IQueryable<T>进行动态排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query"></param>
        /// <param name="orderByExpression"></param>
        /// <param name="descendingForMissing"></param>
        /// <param name="ascendingByForMissing"></param>
        /// <returns></returns>
        public static IQueryable<T> OrderBy<T, TKey>(this IQueryable<T> query, string orderByExpression,
            Expression<Func<T, TKey>> descendingForMissing = null,
            Expression<Func<T, TKey>> ascendingByForMissing = null)
        {
            // With no sort text, a descending fallback wins over an ascending one; with neither,
            // the query comes back unsorted.
            if (string.IsNullOrWhiteSpace(orderByExpression))
            {
                if (descendingForMissing != null)
                    return query.OrderByDescending(descendingForMissing);
                if (ascendingByForMissing != null)
                    return query.OrderBy(ascendingByForMissing);
                return query;
            }
            // Splits on single spaces: "Name DESC" sorts Name descending, while "Name asc" or
            // "Name" sort ascending. "Name  DESC" with two spaces yields an empty second part, so
            // it sorts ascending.
            var parts = orderByExpression.Split(' ');
            var propertyName = parts[0]; //要进行排序的属性名 
            var methodName = "OrderBy";
            if (parts.Length > 1)
            {
                methodName =
                    parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)
                        ? "OrderByDescending"
                        : "OrderBy";
                //parts[1]是要进行的排序的顺序 
            }
            //参数x，一会要传入 x=>x.OrderProperty 
            var parameter = Expression.Parameter(query.ElementType);
            //x.OrderProperty
            var property = Expression.Property(parameter, propertyName);
            //method的表达式树，如果propertyName=Earnings,query.ElementType为Student,可以理解为最终生成了 query.OrderBy(c => c.Earnings) 
            var expression = Expression.Call(typeof(Queryable), methodName,
                    new[] { query.ElementType, property.Type },
                    query.Expression, Expression.Quote(Expression.Lambda(property, parameter)));
            return query.Provider.CreateQuery(expression) as IQueryable<T>;
        }
    }
}
