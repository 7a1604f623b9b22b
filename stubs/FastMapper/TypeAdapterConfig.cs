// Stands in for FastMapper's TypeAdapterConfig<TSource, TDestination> (NewConfig().MapFrom(...)
// chains in the MapEntities methods); each MapFrom becomes a Mapster Map rule.
using System;
using System.Linq.Expressions;
using Mapster;

namespace FastMapper
{
    /// <summary>
    /// Mapping rules for one source/destination pair. Rules must be set before the pair is first
    /// adapted.
    /// </summary>
    public class TypeAdapterConfig<TSource, TDestination>
    {
        private readonly TypeAdapterSetter<TSource, TDestination> setter;

        private TypeAdapterConfig(TypeAdapterSetter<TSource, TDestination> setter)
        {
            this.setter = setter;
        }

        /// <summary>
        /// Starts a fresh set of rules for the pair, replacing any earlier ones.
        /// </summary>
        public static TypeAdapterConfig<TSource, TDestination> NewConfig()
        {
            return new TypeAdapterConfig<TSource, TDestination>(Mapster.TypeAdapterConfig<TSource, TDestination>.NewConfig());
        }

        /// <summary>
        /// Fills the destination member from the source expression. The expression's value is
        /// converted to the member's type (for example a nullable value to its plain type).
        /// </summary>
        public TypeAdapterConfig<TSource, TDestination> MapFrom<TMember>(Expression<Func<TDestination, TMember>> member, Expression<Func<TSource, object>> source)
        {
            Expression body = source.Body;
            if (body.NodeType == ExpressionType.Convert && body.Type == typeof(object))
            {
                body = ((UnaryExpression)body).Operand;
            }
            if (body.Type != typeof(TMember))
            {
                body = Expression.Convert(body, typeof(TMember));
            }
            setter.Map(member, Expression.Lambda<Func<TSource, TMember>>(body, source.Parameters));
            return this;
        }
    }
}
