// Stands in for FastMapper's TypeAdapter (static Adapt calls and the Adapt extension methods the
// business layer uses); every call is handed on to Mapster's global configuration.
using Mapster;

namespace FastMapper
{
    /// <summary>
    /// Maps one object (or list) onto another type: same-name properties, nullable and enum
    /// conversion, flattening (AccountName from Account.Name), nested objects and collections.
    /// A null source gives the destination type's default.
    /// </summary>
    public static class TypeAdapter
    {
        /// <summary>
        /// Maps source to a new TDestination.
        /// </summary>
        public static TDestination Adapt<TSource, TDestination>(this TSource source)
        {
            return Mapster.TypeAdapter.Adapt<TSource, TDestination>(source);
        }

        /// <summary>
        /// Maps source onto the existing destination object and returns it.
        /// </summary>
        public static TDestination Adapt<TSource, TDestination>(this TSource source, TDestination destination)
        {
            return Mapster.TypeAdapter.Adapt<TSource, TDestination>(source, destination);
        }

        /// <summary>
        /// Maps source, by its runtime type, to a new TDestination.
        /// </summary>
        public static TDestination Adapt<TDestination>(this object source)
        {
            return Mapster.TypeAdapter.Adapt<TDestination>(source);
        }
    }
}
