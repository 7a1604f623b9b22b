/*
 * Holds one order type's settings as plain get/set properties with no logic: a numeric id and
 * name, text blocks, display flags and a print layout code.
 */
using System;
namespace RenneLia.Order.OrderEntities
{
    public class OrderTypeEntity 
    {
        public Int16 TypeId { get; set; } 
        public String TypeName { get; set; } 
        public String Terms { get; set; } 
        public String HeaderText { get; set; } 
        public String FooterText { get; set; } 
        public Boolean ShowDueDate { get; set; } 
        public Boolean ShowTax { get; set; } 
        public Boolean ShowTerms { get; set; } 
        public Boolean PrintBankDetails { get; set; } 
        public Int16 PrintLayoutType { get; set; } 
    }
}
