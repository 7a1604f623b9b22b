// Stands in for SQL Server Compact 4.0's EF provider manifest: the SQL CE store type names (uniqueidentifier,
// nvarchar, ntext, bigint, numeric, money, image, varbinary, rowversion, real as Single...) that SQL CE's EDMX
// files carry, read over System.Data.SQLite.EF6's manifest (which knows only SQLite's names). The SQL generator
// still gets SQLite's own manifest (SqliteManifest).
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace System.Data.SqlServerCe
{
    internal sealed class SqlCeProviderManifest : DbXmlEnabledProviderManifest
    {
        internal readonly DbProviderManifest SqliteManifest;

        public SqlCeProviderManifest(DbProviderManifest sqliteManifest)
            : base(ManifestXml())
        {
            this.SqliteManifest = sqliteManifest;
        }

        /// <summary>
        /// Store schema information is taken from System.Data.SQLite's manifest, whereas SQL Server
        /// Compact's provider manifest answers from its own store schema definition and mapping.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            return this.SqliteManifest.GetInformation(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edm;
            if (!this.StoreTypeNameToEdmPrimitiveType.TryGetValue(name, out edm))
            {
                throw new ArgumentException("The SQL Server Compact stand-in does not know the store type '" + name + "'.");
            }
            switch (name)
            {
                case "decimal":
                case "numeric":
                    {
                        byte precision;
                        byte scale;
                        return TryFacet(storeType, "Precision", out precision) && TryFacet(storeType, "Scale", out scale)
                            ? TypeUsage.CreateDecimalTypeUsage(edm, precision, scale)
                            : TypeUsage.CreateDecimalTypeUsage(edm, 18, 0);
                    }
                case "money":
                    return TypeUsage.CreateDecimalTypeUsage(edm, 19, 4);
                case "smallmoney":
                    return TypeUsage.CreateDecimalTypeUsage(edm, 10, 4);
                case "datetime":
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case "ntext":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, false, false);
                case "nvarchar":
                case "varchar":
                case "nchar":
                case "char":
                    {
                        bool unicode = name[0] == 'n';
                        bool fixedLength = !name.Contains("var");
                        int length;
                        return TryFacet(storeType, "MaxLength", out length)
                            ? TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength, length)
                            : TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength);
                    }
                case "image":
                case "blob":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "rowversion":
                case "timestamp":
                    return TypeUsage.CreateBinaryTypeUsage(edm, true, 8);
                case "varbinary":
                case "binary":
                    {
                        int length;
                        return TryFacet(storeType, "MaxLength", out length)
                            ? TypeUsage.CreateBinaryTypeUsage(edm, name == "binary", length)
                            : TypeUsage.CreateBinaryTypeUsage(edm, name == "binary");
                    }
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveType primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new ArgumentException("Not a primitive type: " + edmType);
            }
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("bit"));
                case PrimitiveTypeKind.Byte:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("tinyint"));
                case PrimitiveTypeKind.Int16:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("smallint"));
                case PrimitiveTypeKind.Int32:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("int"));
                case PrimitiveTypeKind.Int64:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("bigint"));
                case PrimitiveTypeKind.Double:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("float"));
                case PrimitiveTypeKind.Single:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("real"));
                case PrimitiveTypeKind.Guid:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("uniqueidentifier"));
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDefaultTypeUsage(this.Store("datetime"));
                case PrimitiveTypeKind.Decimal:
                    {
                        byte precision;
                        byte scale;
                        return TryFacet(edmType, "Precision", out precision) && TryFacet(edmType, "Scale", out scale)
                            ? TypeUsage.CreateDecimalTypeUsage(this.Store("numeric"), precision, scale)
                            : TypeUsage.CreateDecimalTypeUsage(this.Store("numeric"), 18, 0);
                    }
                case PrimitiveTypeKind.String:
                    {
                        bool fixedLength;
                        fixedLength = TryFacet(edmType, "FixedLength", out fixedLength) && fixedLength;
                        int length;
                        if (TryFacet(edmType, "MaxLength", out length) && length <= 4000)
                        {
                            return TypeUsage.CreateStringTypeUsage(this.Store(fixedLength ? "nchar" : "nvarchar"), true, fixedLength, length);
                        }
                        return TypeUsage.CreateStringTypeUsage(this.Store("ntext"), true, false);
                    }
                case PrimitiveTypeKind.Binary:
                    {
                        bool fixedLength;
                        fixedLength = TryFacet(edmType, "FixedLength", out fixedLength) && fixedLength;
                        int length;
                        if (TryFacet(edmType, "MaxLength", out length) && length <= 8000)
                        {
                            return TypeUsage.CreateBinaryTypeUsage(this.Store(fixedLength ? "binary" : "varbinary"), fixedLength, length);
                        }
                        return TypeUsage.CreateBinaryTypeUsage(this.Store("image"), false);
                    }
                default:
                    throw new NotSupportedException("The SQL Server Compact stand-in does not support " + primitive.PrimitiveTypeKind + ".");
            }
        }

        private PrimitiveType Store(string name)
        {
            return this.StoreTypeNameToStorePrimitiveType[name];
        }

        private static bool TryFacet<T>(TypeUsage typeUsage, string name, out T value)
        {
            value = default(T);
            Facet facet;
            if (typeUsage.Facets.TryGetValue(name, false, out facet) && facet.Value != null && !facet.IsUnbounded)
            {
                value = (T)facet.Value;
                return true;
            }
            return false;
        }

        // SQLite's manifest XML plus the SQL CE names it lacks; "real" is Single as in SQL CE.
        private static XmlReader ManifestXml()
        {
            XDocument document;
            Type sqliteManifestType = SqlCeProviderServices.SqliteManifestType;
            using (IO.Stream stream = sqliteManifestType.Assembly.GetManifestResourceStream(SqlCeProviderServices.SqliteManifestResource))
            {
                document = XDocument.Load(stream);
            }
            XNamespace ns = document.Root.Name.Namespace;
            XElement types = document.Root.Element(ns + "Types");
            types.Elements(ns + "Type").First(t => (string)t.Attribute("Name") == "real").SetAttributeValue("PrimitiveTypeKind", "Single");

            Func<string, string, XElement[], XElement> type = (name, kind, facets) =>
                new XElement(ns + "Type", new XAttribute("Name", name), new XAttribute("PrimitiveTypeKind", kind),
                    facets.Length > 0 ? new XElement(ns + "FacetDescriptions", facets) : null);
            Func<string, object, object, object, bool, XElement> facet = (name, minimum, maximum, defaultValue, constant) =>
            {
                XElement element = new XElement(ns + name);
                if (minimum != null)
                {
                    element.Add(new XAttribute("Minimum", minimum));
                }
                if (maximum != null)
                {
                    element.Add(new XAttribute("Maximum", maximum));
                }
                if (defaultValue != null)
                {
                    element.Add(new XAttribute("DefaultValue", defaultValue));
                }
                element.Add(new XAttribute("Constant", constant ? "true" : "false"));
                return element;
            };
            XElement[] none = new XElement[0];
            types.Add(
                type("bigint", "Int64", none),
                type("numeric", "Decimal", new[] { facet("Precision", 1, 38, 18, false), facet("Scale", 0, 38, 0, false) }),
                type("money", "Decimal", new[] { facet("Precision", null, null, 19, true), facet("Scale", null, null, 4, true) }),
                type("smallmoney", "Decimal", new[] { facet("Precision", null, null, 10, true), facet("Scale", null, null, 4, true) }),
                type("ntext", "String", new[] { facet("MaxLength", null, null, 1073741823, true), facet("Unicode", null, null, "true", true), facet("FixedLength", null, null, "false", true) }),
                type("text", "String", new[] { facet("MaxLength", null, null, 2147483647, true), facet("Unicode", null, null, "false", true), facet("FixedLength", null, null, "false", true) }),
                type("image", "Binary", new[] { facet("MaxLength", null, null, 1073741823, true), facet("FixedLength", null, null, "false", true) }),
                type("varbinary", "Binary", new[] { facet("MaxLength", 1, 8000, 8000, false), facet("FixedLength", null, null, "false", true) }),
                type("binary", "Binary", new[] { facet("MaxLength", 1, 8000, 8000, false), facet("FixedLength", null, null, "true", true) }),
                type("rowversion", "Binary", new[] { facet("MaxLength", null, null, 8, true), facet("FixedLength", null, null, "true", true) }),
                type("timestamp", "Binary", new[] { facet("MaxLength", null, null, 8, true), facet("FixedLength", null, null, "true", true) }));
            return document.CreateReader();
        }
    }
}
