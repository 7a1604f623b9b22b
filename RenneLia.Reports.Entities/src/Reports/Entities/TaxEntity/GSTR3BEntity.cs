/*
 * Holds the tables of a GSTR3B summary, split into two outward lists and two inward lists. The row
 * classes here are laid out for an ObjectListView grid. Each starts with a wide, left-aligned
 * Particulars text column, followed by right-aligned decimal columns, and every header Title
 * repeats its property name exactly. The constructor fills all four lists with empty ones, so
 * report code can append rows at once.
 */
using BrightIdeasSoftware;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class GSTR3B_Entity
    {
        /// <summary>
        /// The 31 and 32 lists hold outward rows, and the 4 and 5 lists below hold inward rows.
        /// </summary>
        public List<GSTR3B_31_Entity> GSTR3B_31_Outward { get; set; }
        public List<GSTR3B_32_Entity> GSTR3B_32_Outward { get; set; }

        public List<GSTR3B_4_Entity> GSTR3B_4_Inward { get; set; }
        public List<GSTR3B_5_Entity> GSTR3B_5_Inward { get; set; }

        public GSTR3B_Entity()
        {
            GSTR3B_31_Outward = new List<GSTR3B_31_Entity>();
            GSTR3B_32_Outward = new List<GSTR3B_32_Entity>();

            GSTR3B_4_Inward = new List<GSTR3B_4_Entity> ();
            GSTR3B_5_Inward = new List<GSTR3B_5_Entity>();
        }

    }

    /// <summary>
    /// One labelled line with its taxable value and its IGST, CGST, SGST and cess amounts, each
    /// shown in a 150-pixel column.
    /// </summary>
    public class GSTR3B_31_Entity
    {
        /// <summary>
        /// DisplayIndex sets the column order, counting from 1 in this file, and Width is in
        /// pixels.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Particulars", Title = "Particulars", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string Particulars { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "TotalTaxableValue", Title = "TotalTaxableValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal TotalTaxableValue { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "IGSTTaxValue", Title = "IGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal IGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "CGSTTaxValue", Title = "CGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal CGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "SGSTTaxValue", Title = "SGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal SGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Cess", Title = "Cess", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal Cess { get; set; }
    }

    /// <summary>
    /// Adds a StateName column after Particulars and keeps only the taxable value and IGST, with no
    /// CGST, SGST or cess columns, so each row ties an amount to one state.
    /// </summary>
    public class GSTR3B_32_Entity
    {
        [OLVColumn(DisplayIndex = 1, Name = "Particulars", Title = "Particulars", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string Particulars { get; set; }

        /// <summary>
        /// StateName is text and stays left-aligned like Particulars, while the amount columns
        /// after it are right-aligned.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "StateName", Title = "StateName", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string StateName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "TotalTaxableValue", Title = "TotalTaxableValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal TotalTaxableValue { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "IGSTTaxValue", Title = "IGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal IGSTTaxValue { get; set; }


    }

    /// <summary>
    /// Has the same six columns, order and widths as the 31 row, so both grids look alike even
    /// though the two classes are separate types.
    /// </summary>
    public class GSTR3B_4_Entity
    {
        [OLVColumn(DisplayIndex = 1, Name = "Particulars", Title = "Particulars", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string Particulars { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "TotalTaxableValue", Title = "TotalTaxableValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal TotalTaxableValue { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "IGSTTaxValue", Title = "IGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal IGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "CGSTTaxValue", Title = "CGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal CGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "SGSTTaxValue", Title = "SGSTTaxValue", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal SGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Cess", Title = "Cess", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal Cess { get; set; }
    }
}
