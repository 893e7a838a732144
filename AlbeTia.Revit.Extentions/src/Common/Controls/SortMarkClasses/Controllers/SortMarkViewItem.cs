/*
 * Holds two mark strings and four sort mark identifiers as settable text properties, and can print
 * all six values on one line.
 */
namespace AlbeTia.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        public string CurrentMark { get; set; }
        public string NewMark { get; set; }

        public string SortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastCalculatedSortMarkId { get; set; }

        public override string ToString()
        {
            // String concatenation treats a null property as empty text, so an unset field shows
            // nothing after its label instead of throwing.
            return "CurrentMark : " + CurrentMark + ", New Mark : " + NewMark + 
                ", Sort Mark Id : " + SortMarkId + ", Last Sort Mark Id : " + LastSortMarkId +
                ", Calculated Index : " + CalculatedSortMarkId + ", Last Calculated Index : " + LastCalculatedSortMarkId;
        }
    }
}
