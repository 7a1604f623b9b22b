/*
 * Names a city and ties it to its state through a required int StateId.
 */
namespace RenneLia.DAL.GistData
{
    public partial class City
    {
        public int CityId { get; set; }
        public int StateId { get; set; }
        public string CityName { get; set; }
    
        public virtual State State { get; set; }
    }
}
