/*
 * A plain record of a composition with an int id, a name and a description.
 */
namespace RenneLia.DAL.GistData
{
    public partial class Composition
    {
        public int CompositionId { get; set; }
        public string CompositionName { get; set; }
        public string Description { get; set; }
    }
}
