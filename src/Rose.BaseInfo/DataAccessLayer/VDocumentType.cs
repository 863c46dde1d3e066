/*
 * View row for a document type: an ID and a title.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    public class VDocumentType
    {
        public int ID { get; set; }
        public string Title { get; set; }
    }
}
